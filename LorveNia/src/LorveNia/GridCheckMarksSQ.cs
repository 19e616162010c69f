/*
 * Adds a hand-drawn "Select All" checkbox to one grid column's header and, when that header is
 * clicked, marks or unmarks every row of a DataView. The constructor hooks the view's Click and
 * CustomDrawColumnHeader events. The click handler flips pbIsSelectAll and calls SelectAll or
 * ClearSelection. The draw handler paints the header checkbox from that same flag.
 */
namespace LorveNia
{
    using System;

    using System.Drawing;
    using System.Data;
    using System.Windows.Forms;

    using DevExpress.XtraGrid;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.ViewInfo;
    using DevExpress.XtraEditors.Drawing;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.Utils;
    using DevExpress.Utils.Drawing;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraGrid.Printing;
    using DevExpress.XtraGrid.Views.Base;

    public class GridCheckMarksSQ
    {
        protected GridView view;
        GridColumn column;
        RepositoryItemCheckEdit riCheckEdit;
        /// <summary>
        /// Column names in the DataView: strCoreField receives the bool mark, and strFldDescSQ
        /// receives either the value of strFldChecked or 0.
        /// </summary>
        string strCoreField = "", strFldDescSQ = "", strFldChecked = "";
        DataView pDtbl;
        /// <summary>
        /// Decides both the checkbox state drawn in the header and which bulk action the next
        /// header click performs.
        /// </summary>
        public bool pbIsSelectAll = false;
        /// <summary>
        /// Set to true on every click of this column's header and never reset in this class.
        /// </summary>
        public bool pbIsEdit = false;
        /// <summary>
        /// Subscribes to no events and leaves every reference null, so only the other constructor
        /// gives a working instance.
        /// </summary>
        public GridCheckMarksSQ() { }
        public GridCheckMarksSQ(GridView _view, string acoreField, string aFldDescSQ, string afldchecked, RepositoryItemCheckEdit _edit, GridColumn _column, DataView dtbl)
            : this()
        {
            this.view = _view;
            riCheckEdit = _edit;
            this.column = _column;
            this.strCoreField = acoreField;
            this.strFldDescSQ = aFldDescSQ;
            this.strFldChecked = afldchecked;
            this.pDtbl = dtbl;
            // Click is raised for clicks anywhere on the view, so view_Click must hit-test the
            // position itself.
            this.view.Click += new EventHandler(view_Click);
            this.view.CustomDrawColumnHeader += new ColumnHeaderCustomDrawEventHandler(view_CustomDrawColumnHeader);
            
        }        
        // Draw a checkbox in the given location
        protected void DrawCheckBox(Graphics g, Rectangle r, bool Checked)
        {
            // A new view info and painter are built on each draw so the header box matches this
            // repository item's checkbox style.
            CheckEditViewInfo info = riCheckEdit.CreateViewInfo() as CheckEditViewInfo;
            CheckEditPainter painter = riCheckEdit.CreatePainter() as CheckEditPainter;
            info.EditValue = Checked;
            info.Bounds = r;
            info.CalcViewInfo(g);
            // The caption is cleared after CalcViewInfo so the painter draws only the box, with
            // the text drawn separately below.
            info.CheckInfo.Caption = String.Empty;
            ControlGraphicsInfoArgs args = new ControlGraphicsInfoArgs(info, new GraphicsCache(g), r);
            painter.Draw(args);
            // Draw a string for toggling the checkbox.
            riCheckEdit.Appearance.DrawString(args.Cache,"Select All", args.Bounds, Brushes.Red);
            args.Cache.Dispose();
        }
        //mouse click 
        void view_Click(object sender, EventArgs e)
        {
            // Check if the click occurred within the column header 
            Point pt = view.GridControl.PointToClient(Control.MousePosition);

            // Mouse position is converted to grid coordinates first; only a header hit on this
            // exact column toggles.
            if (view.CalcHitInfo(pt).InColumn)
            {//column was clicked
                if (view.CalcHitInfo(pt).Column == column)
                {
                    // The flag is updated before the rows change, so the header reflects the new
                    // state on its next repaint.
                    if (pbIsSelectAll)
                    {
                        pbIsEdit = true;
                        pbIsSelectAll = false;
                        ClearSelection();                       
                    }
                    else
                    {
                        pbIsEdit = true;
                        pbIsSelectAll = true;
                        SelectAll();
                    }
                }
            }
        }
        // Handle the CustomDrawColumnHeader event 
        void view_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            if (e.Column == column)
            {
                // Draw the column header manually
                e.Info.InnerElements.Clear();
                e.Painter.DrawObject(e.Info);
                DrawCheckBox(e.Graphics, e.Bounds, pbIsSelectAll);
                // Marking the event handled stops the default header drawing from painting over
                // the checkbox.
                e.Handled = true;
            }
        }

        public void ClearSelection()
        {
            for (int i = 0; i < pDtbl.Count; i++)
            {
                // Each row's edit is committed with EndEdit before moving on to the next row.
                pDtbl[i][strCoreField] = false;
                pDtbl[i][strFldDescSQ] = 0;
                pDtbl[i].EndEdit();
            }
        }
        public void SelectAll()
        {
            for (int i = 0; i < pDtbl.Count; i++)
            {
                pDtbl[i][strCoreField] = true;
                // For example, a row whose strFldChecked is 5 gets strFldDescSQ 5 here and 0 after
                // ClearSelection.
                pDtbl[i][strFldDescSQ] = pDtbl[i][strFldChecked];
                pDtbl[i].EndEdit();
            }
        }
    }
}
