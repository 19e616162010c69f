/*
 * Event handlers for this purchase order form cover layout on resize and maximize, loading the
 * record list, choosing a record from a popup grid, row drag-and-drop in the details grid, amount
 * formatting, and new number and date fields. A lookup goes from OnKeyDown_DepartmentNo or
 * InquiryColumnLoad to the popup grid. OnKeyDown_List or ListSelect then closes the popup and
 * moves the BindingContext position of ahvo. The flags aiaf, ahte, ahtj, ahtk and ahtl are shared
 * between these handlers and the rest of the class, and they decide whether a handler acts or
 * returns early.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmPurchaseOrderRG2C : MDIForm
    {
        #region GroupBox - NewEditAct, tpList                        

        private void ControlResize(object sender, System.EventArgs e)
        {
            // When aiaf is true and ahtg is false, the resize returns at once and leaves ahvb as
            // it was.
            if (aiaf == true && ahtg == false)
                return;

            // ahvb stays hidden while ahtd lays out the controls, and ListResize or tabPageShow
            // shows it again.
            ahvb.Visible = false;

            ahtd.ControlsSizeGet(this, ahtq, ahtp);

            ahzu.Height = ahvl.Height; //PopUp
            // Select(0, 0) puts the caret at the start of each of these controls with nothing
            // selected, so no text stays highlighted after a resize.
            ahvf.Select(0, 0);
            ahxm.Select(0, 0);
            ahwc.Select(0, 0);
            ahwd.Select(0, 0);
            ahwn.Select(0, 0);
            ahwo.Select(0, 0);
            aiaa.Select(0, 0);
            ahzz.Select(0, 0);
        }

        private void ListResize(object sender, System.EventArgs e)
        {
            ahvb.Visible = true;
        }

        private void InquiryResize(object sender, System.EventArgs e)
        {
            ControlResize(sender, e);
            ListResize(sender, e);
            ahzu.Select();
        }

        protected override void WndProc(ref Message m)
        {
            // 0x112 is WM_SYSCOMMAND; the low four bits of WParam are masked off before the
            // command is compared.
            if (m.Msg == 0x112)
            {
                //SC_MAXIMIZE || SC_RESTORE
                if (((int)m.WParam & 0xfff0) == 0xf030 || ((int)m.WParam & 0xfff0) == 0xf120)
                    FrmMain.pbIsMaximized = false;

                //SC_MAXIMIZE
                if (((int)m.WParam & 0xfff0) == 0xf030)
                    FrmMain.pbIsMaximized = true;
            }

            base.WndProc(ref m);
        }

        private void medMain_ExpandedChanged(object sender, EventArgs e)
        {
            // The handler does nothing while the main window is maximized and aiaf is already
            // true.
            if (FrmMain.pbIsMaximized == true && aiaf == true)
                return;

            aiaf = false;
            bool isMaximized = false;
            if (this.WindowState == FormWindowState.Maximized)
                isMaximized = true;

            // The window state is read on the UI thread before the worker thread starts, because
            // the worker only gets the captured bool.
            System.Threading.ThreadStart threadMethod = delegate()
            {
                isLeftNavigationMaximized(isMaximized);
            };
            (new System.Threading.Thread(threadMethod)).Start();
        }

        private void isLeftNavigationMaximized(Boolean isLeftNavigationMaximized)
        {
            // After a 200 ms delay the flag is stored, then tabPageShow is marshalled to the UI
            // thread through Invoke. Any exception from Invoke is swallowed.
            System.Threading.Thread.Sleep(200);
            aiaf = isLeftNavigationMaximized;

            try
            {
                ahvb.Invoke(new System.Windows.Forms.MethodInvoker(tabPageShow));
            }
            catch
            {
            }
        }

        private void tabPageShow()
        {
            ahvb.Visible = true;
        }

        private void tc_Paint(object sender, PaintEventArgs e)
        {
            ahtd.PaintTab(sender, e);
        }
        #endregion

        #region List
        private void cbListShow_CheckedChanged(object sender, System.EventArgs e)
        {
            // The handler is ignored until ahto is true. ahtj stays false while the list and the
            // lookup are reloaded, and is set back to true afterwards.
            if (ahto == false)
                return;

            ahtj = false;

            ListLoad(ahzj.Checked);
            LookupDataMain(ahzu.Text);

            ahtj = true;
        }

        void ListLoad(bool pbAct)
        {
            try
            {
                // Clearing may throw, for example if there is no table yet, so errors are ignored
                // and the load goes on.
                ahvo.Table.Clear();
            }
            catch
            {
            }

            // The connection is only opened when its state is Closed. It is closed again at the
            // end in every case, even if it was open on entry.
            if (FrmMain.ConnectionDb.State == System.Data.ConnectionState.Closed)
                FrmMain.ConnectionDb.Open();

            // pbAct picks between the commands ahsf and ahsg and their captions. A failed query
            // leaves the list empty and shows no error.
            if (pbAct)
            {
                ahvg.Text = FrmMain.GetWord(bv.axad(97142));
                ahtb.eh.Caption = FrmMain.GetWord(bv.axad(553044));

                try
                {
                    ahvs.Purchase.Load(ahsf.ExecuteReader());
                }
                catch
                {
                }
            }
            else
            {
                ahvg.Text = FrmMain.GetWord(bv.axad(576866));
                ahtb.eh.Caption = FrmMain.GetWord(bv.axad(507012));

                try
                {
                    ahvs.Purchase.Load(ahsg.ExecuteReader());
                }
                catch
                {
                }
            }

            ahtb.ee.Caption = ahvg.Text;

            FrmMain.ConnectionDb.Close();
        }

        private void InquiryColumnLoad(object sender, System.EventArgs e)
        {
            InquiryColumnLoad();
        }

        void InquiryColumnLoad()
        {
            // The typed text is kept as the popup's search term before ahzu is reset to ahtz and
            // pending changes are offered for saving.
            string pszFind = ahzu.Text;

            ahzu.Text = ahtz;
            AskSaveChanges();
            ahtb.ek.Text = "";

            FrmMain.PopupDataGridShow(ahtb.eg, ahtc, ahzu, pszFind, bv.axad(40268), bv.axad(4342));
        }

        private void OnKeyDown_List(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter and F3 select the focused row, and ListSelect closes the popup itself. F6 and
            // F4 close it without selecting, then fall through to focus ahzu. Any other key does
            // nothing.
            switch (e.KeyCode)
            {
                case System.Windows.Forms.Keys.Enter:
                    ListSelect();
                    return;

                case System.Windows.Forms.Keys.F3:
                    ListSelect();
                    return;

                case System.Windows.Forms.Keys.F6:
                    ahtc.Close();
                    break;

                case System.Windows.Forms.Keys.F4:
                    ahtc.Close();
                    break;

                default:
                    return;
            }

            ahzu.Focus();
        }

        private void ListSelect(object sender, EventArgs e)
        {
            ListSelect();
        }

        void ListSelect()
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // Group rows and rows with no value in column ee are skipped, and only the popup is
            // closed.
            if (!ahtb.eg.IsGroupRow(ahtb.eg.FocusedRowHandle) && ahtb.eg.GetFocusedRowCellValue(ahtb.ee) != null)
            {
                int rec = FrmMain.GetRecordPosition(ahvo, bv.axad(40268), ahtb.eg.GetFocusedRowCellValue(ahtb.ee).ToString());

                // GetRecordPosition returns -1 when no row of ahvo matches the key. The current
                // position is then kept.
                if (!(rec == -1))
                    this.BindingContext[ahvo].Position = rec;
            }

            ahtc.Close();

            ahzu.Focus();

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
        #endregion

        #region Save
        private void SaveError(string pszMessage)
        {
            // ahti is cleared, and the rollback runs inside its own try so that a failing rollback
            // still lets the message box appear.
            ahti = false;

            try
            {
                FrmMain.pTransaction.Rollback();
            }
            catch
            {
            }

            MessageBox.Show(pszMessage, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        private void OnClick_Action(object sender, System.EventArgs e)
        {
            CalculateTotals();
        }
        #endregion

        #region Search
        private void OnKeyDown_DepartmentNo(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                this.ProcessTabKey(true);

            // KeyValue 115 is F4 and 40 is the Down arrow. Enter also moves focus to the next
            // control, but it does not open the lookup, which only opens when ahvo has at least
            // one record.
            if (!(e.KeyValue == 115 | e.KeyValue == 40))
                return;

            if (ahvo.Count <= 0)
                return;

            InquiryColumnLoad();
        }

        #endregion

        #region Format
        private void AmountFormat()
        {
            // Each of the six amount boxes is parsed with the current culture and rewritten with
            // one format string. Text that cannot be parsed, such as "abc" or an empty box,
            // becomes 0 in that format.
            foreach (System.Windows.Forms.TextBox textBox in new System.Windows.Forms.TextBox[] { ahvv, ahvy, ahwa, ahwb, ahwl, ahwm })
            {
                double amount;

                try
                {
                    amount = double.Parse(textBox.Text);
                }
                catch
                {
                    amount = 0;
                }

                textBox.Text = amount.ToString(bv.axad(18363));
            }
        }

        private void OnClick_NoteSwitch(object sender, System.EventArgs e)
        {
            // Exactly one of ahxn and ahxp is visible after each click.
            if (ahxn.Visible)
            {
                ahxn.Visible = false;
                ahxp.Visible = true;
            }
            else
            {
                ahxn.Visible = true;
                ahxp.Visible = false;
            }
        }

        private void OnDetails(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // The drop is handled first, and the record is then marked as edited unless ahte
            // already shows an edit in progress.
            FrmMain.GridControlDragDrop(sender, e, ahya, bv.axad(33650));

            if (ahte == true)
                return;

            MarkRecordEdited();
        }

        private void OnDetailsDragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            FrmMain.GridControlDragOver(sender, e);
        }

        private void OnMouseDown_Details(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            // A pending drag is cleared on every press. It is only recorded for a press inside a
            // row with no modifier keys held.
            aiag = null;

            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = view.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));

            if (System.Windows.Forms.Control.ModifierKeys != System.Windows.Forms.Keys.None)
                return;

            if (hitInfo.InRow == false)
                return;

            aiag = hitInfo;
        }

        private void OnMouseMove_Details(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;

            if (e.Button != System.Windows.Forms.MouseButtons.Left)
                return;

            if (aiag == null)
                return;

            System.Drawing.Size dragSize = System.Windows.Forms.SystemInformation.DragSize;
            // The dead zone is a DragSize rectangle centred on the press point. With a 4 by 4 size
            // and a press at (100, 50), it spans x 98 to 101 and y 48 to 51, so a move to (103,
            // 50) starts the drag.
            System.Drawing.Rectangle dragRect = new Rectangle(new System.Drawing.Point(aiag.HitPoint.X - dragSize.Width / 2, aiag.HitPoint.Y - dragSize.Height / 2), dragSize);

            if (dragRect.Contains(new System.Drawing.Point(e.X, e.Y)) == true)
                return;

            // The grid hit info itself is the drag data. It is cleared after DoDragDrop returns,
            // so a later move cannot start a second drag from the same press.
            view.GridControl.DoDragDrop(aiag, System.Windows.Forms.DragDropEffects.All);
            aiag = null;
        }
        #endregion

        #region Main
        private void OnClick_NewNumber(object sender, System.EventArgs e)
        {
            NewNumber();
        }

        void NewNumber()
        {
            // Nothing happens on an empty list. Otherwise the record is put into edit state before
            // the number is replaced, and the document date is reset to FrmMain.pdDate.
            if (ahvo.Count <= 0)
                return;

            if (ahte == false)
                MarkRecordEdited();

            ahtk = true;

            // A department-based number is used only when FrmMain.pbDepartmentNo is set.
            if (FrmMain.pbDepartmentNo)
                ahxr.Text = ahtd.GetNewNumberDep(FrmMain.pszDepartmentNo, bv.axad(795015));
            else
                ahxr.Text = ahtd.GetNewNumber(bv.axad(795015));

            ahxr.Focus();
            ahxg.Value = FrmMain.pdDate;
        }

        private void OnValueChanged_Date(object sender, System.EventArgs e)
        {
            // A date change outside edit mode starts an edit only when ahtl is true. The
            // non-short-circuit & still evaluates both operands.
            if (!ahte & ahtl)
            {
                MarkRecordEdited();
                ahtk = true;
            }

            // If no edit is in progress, ahxt is left unchanged.
            if (ahte == false)
                return;

            int days = 0;
            int rec = this.BindingContext[ahvo].Position;

            if (rec != -1)
            {
                try
                {
                    // The day count comes from the current row of ahvo and stays 0 when there is
                    // no current row or the value does not parse. For example, a date of the 10th
                    // with 30 days gives a due date 30 days later.
                    days = int.Parse(ahvo[rec][bv.axad(20122)].ToString());
                }
                catch
                {
                }
            }

            ahxt.Value = ahxg.Value.AddDays(days);
        }
        #endregion
    }
}
