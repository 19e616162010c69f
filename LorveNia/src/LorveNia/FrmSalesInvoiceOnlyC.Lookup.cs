/*
 * Supports lookup and navigation for the sales invoice form. ListBoxLoad fills the lookup data
 * from one of two commands, and the button edit opens a popup grid through
 * FrmMain.PopupDataGridShow. Choosing a row in that grid moves auli's binding position to the
 * matching record and closes the popup. The aurh field carries the pressed row's hit info from
 * MouseDown to MouseMove so a drag can start.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Grid;
using LorveNia;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using System.Data;
using DevExpress.Data;
using System.Data.SqlClient;
using System.Drawing;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace LorveNia
{
    public partial class FrmSalesInvoiceOnlyC : LorveNia.MDIForm
    {
        private void ListBoxLoad(bool bEdit)
        {
            try
            {
                // Any failure while clearing is ignored so the load below still runs.
                auli.Table.Clear();
            }
            catch
            {
            }

            // The connection is opened only when closed, but it is closed at the end of the method
            // either way, even if it was open on entry.
            if (FrmMain.ConnectionDb.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionDb.Open();
            }

            // The flag picks both the captions and the command, auhb or auhc, that supplies the
            // rows; a failing read is ignored.
            if (bEdit == true)
            {
                aulb.Text = FrmMain.GetWord(12626);
                auhw.eh.Caption = FrmMain.GetWord(80);
                try
                {
                    aulm.Sales.Load((System.Data.Common.DbDataReader)auhb.ExecuteReader());
                }
                catch { }
            }
            else
            {
                aulb.Text = FrmMain.GetWord(48654);
                auhw.eh.Caption = FrmMain.GetWord(48640);
                try
                {
                    aulm.Sales.Load((System.Data.Common.DbDataReader)auhc.ExecuteReader());
                }
                catch { }
            }

            // Copies whichever text the branch chose, so both captions match.
            auhw.ee.Caption = aulb.Text;
            FrmMain.ConnectionDb.Close();
        }

        private void ButtonEdit1_ButtonClick(object sender, EventArgs e)
        {
            ReceiveData();
        }

        private void ReceiveData()
        {
            // The current text is kept before auiw overwrites it, because the popup needs it for
            // comparison.
            string CompareText = auqv.Text;
            auqv.Text = auiw; ConfirmSaveChanges(); auhw.ek.Text = "";
            FrmMain.PopupDataGridShow(auhw.eg, auhx, auqv, CompareText, FrmMain.strTableNameSales, FrmMain.strTableCodeSales);
        }

        private void ButtonEdit1_KeyUp(object sender, KeyEventArgs e)
        {
            // Key codes: 114 (F3) and 13 (Enter) accept the focused row, while 115 (F4) and 117
            // (F6) close the popup without moving.
            switch (e.KeyValue)
            {
                case 114:
                    GridViewOpen();
                    break;
                case 115:
                    auhx.Close();
                    auqv.Focus();               
                    break;
                case 117:
                    auhx.Close();
                    auqv.Focus();
                    break;
                case 13:
                    GridViewOpen();
                    break;
            }
        }

        private void PopupGridView_Click(object sender, EventArgs e)
        {
            GridViewOpen();
        }

        private void GridViewOpen()
        {
            Cursor CurCursor = Cursors.WaitCursor;

            //將目前指標顯示狀態設定為指定物件的顯示狀態
            Cursor.Current = CurCursor;

            object FocusedValue = auhw.eg.GetFocusedRowCellValue(auhw.ee);
            // Group rows and null cells are skipped. A position of -1 means no match and leaves
            // the current record unchanged.
            if (auhw.eg.IsGroupRow(auhw.eg.FocusedRowHandle) == false && FocusedValue != null)
            {
                int PosRecord = FrmMain.GetRecordPosition(auli, FrmMain.strTableNameSales, FocusedValue.ToString());
                if (PosRecord != -1)
                {
                    BindingContext[auli].Position = PosRecord;
                }
            }
            // The popup closes and focus returns in every case, even when nothing was selected.
            auhx.Close();
            auqv.Focus();     

            //Cursor Default
            Cursor.Current = Cursors.Default;
        }

        private void ButtonEdit1_KeyDown(object sender, KeyEventArgs e)
        {
            bool Flag = (e.KeyCode == Keys.Enter);
            if (Flag == true)
            {
                // Enter only advances focus to the next control, and the return skips the popup
                // check.
                ProcessTabKey(true);
                return;
            }
            else if ((e.KeyValue == 115) | (e.KeyValue == 40))
            {
                // F4 or Down arrow opens the popup only when auli has at least one row.
                if (auli.Count > 0)
                {
                    ReceiveData();
                }
            }
        }

        private void GridViewOrgQuery_DragDrop(object sender, DragEventArgs e)
        {
            FrmMain.GridControlDragDrop(sender, e, auoe, FrmMain.strTableName);
            if (auhz == false)
            {
                MarkRecordChanged();
            }
        }

        private void GridViewOrgQuery_DragOver(object sender, DragEventArgs e)
        {
            FrmMain.GridControlDragOver(sender, e);
        }

        private void GridView_MouseDown(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            // Reset on every press, so a drag can start only from a press inside a row with no
            // Shift, Ctrl or Alt held.
            aurh = null;

            if (System.Windows.Forms.Control.ModifierKeys != Keys.None)
                return;

            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hit = view.CalcHitInfo(new Point(e.X, e.Y));

            if (hit.InRow)
            {
                aurh = hit;
            }
        }

        private void GridView_MouseMove(object sender, MouseEventArgs e)
        {
            GridView View = sender as GridView;
            if (e.Button == MouseButtons.Left && aurh != null)
            {
                Size dragSize = SystemInformation.DragSize;
                // The drag size is centred on the press point. With a 4x4 size and a press at
                // (100,50), the rectangle covers x 98 to 101, so moving to x 102 starts the drag.
                Rectangle dragRect = new Rectangle(new Point(aurh.HitPoint.X - dragSize.Width / 2,
                        aurh.HitPoint.Y - dragSize.Height / 2), dragSize);

                if (!dragRect.Contains(new Point(e.X, e.Y)))
                {
                    View.GridControl.DoDragDrop(aurh, DragDropEffects.All);
                    // Cleared so further moves with the button held do not start another drag.
                    aurh = null;
                }
            }
        }
    }
}
