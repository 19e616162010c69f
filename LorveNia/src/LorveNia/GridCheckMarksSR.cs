namespace LorveNia {
    #region using

    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.Utils;
    using DevExpress.Utils.Drawing;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Drawing;
    using DevExpress.XtraEditors.ViewInfo;
    using DevExpress.XtraEditors.Repository;

	#endregion
	#region Class GridCheckMarksSR
    /// <summary>
    /// Represents a helper class that allows adding multiple selection to a View through a check box column
    /// </summary>
    public class GridCheckMarksSR {
        /// <summary>
        /// Initializes a new instance of the GridCheckMarksSR class
        /// </summary>
        public GridCheckMarksSR() { }
        /// <summary>
        /// Initializes a new instance of the GridCheckMarksSR class with the specified view, data member, check editor, check marks column and data source view
        /// </summary>
        /// <param name="view">A GridView object specifying the view where multiple selection should be added</param>
        /// <param name="dataMember">A String value that specifies the name of the column from which data is retrieved</param>
        /// <param name="checkEdit">A RepositoryItemCheckEdit object used to draw the header check box</param>
        /// <param name="col">A GridColumn object that specifies the column where "check" data are stored.</param>
        /// <param name="ds">A DataView object that specifies the data source view</param>
        public GridCheckMarksSR(GridView view, string dataMember, RepositoryItemCheckEdit checkEdit, GridColumn col, DataView ds) : this() {
            this.view = view;
            this.repositoryItemCheckEdit1 = checkEdit;
            this.colCheck = col;
            this.fieldName = dataMember;
            this.dv = ds;
            
            // The header check box only toggles on a click whose hit point lands on colCheck's
            // header; clicks in cells or other headers fall through unchanged.
            this.view.Click += new EventHandler(view_Click);
            this.view.CustomDrawColumnHeader += new ColumnHeaderCustomDrawEventHandler(view_CustomDrawColumnHeader);
        }

        protected GridView view;
        /// <summary>
        /// Represents whether all rows are checked
        /// </summary>
        public bool pbIsSelectAll;
        GridColumn colCheck;
        RepositoryItemCheckEdit repositoryItemCheckEdit1;
        DataView dv;
        string fieldName = "";
        /// <summary>
        /// Draws a CheckBox in a check mark column cell in the view and sets it to a specific state
        /// </summary>
        /// <param name="g">A Graphics object used to draw the checkbox</param>
        /// <param name="r">A Rectangle object used to define the drawing bounds</param>
        /// <param name="Checked">Specifies whether the check box is checked</param>
        protected void DrawCheckBox(Graphics g, Rectangle r, bool Checked) {
            // A fresh view info and painter are built on every header paint from the shared check
            // editor, so the header follows that editor's look.
            CheckEditViewInfo info = repositoryItemCheckEdit1.CreateViewInfo() as CheckEditViewInfo;
            CheckEditPainter painter = repositoryItemCheckEdit1.CreatePainter() as CheckEditPainter;
            info.EditValue = Checked;
			info.Bounds = r;
            info.CalcViewInfo(g);
            // The caption is cleared after CalcViewInfo so the check box is laid out for the
            // bounds but draws no text.
            info.CheckInfo.Caption = string.Empty;
            ControlGraphicsInfoArgs args = new ControlGraphicsInfoArgs(info, new GraphicsCache(g), r);
            painter.Draw(args);
            repositoryItemCheckEdit1.Appearance.DrawString(args.Cache, "!", args.Bounds, Brushes.Red);
            // The GraphicsCache wraps the caller's Graphics for this one paint and is disposed
            // here.
            args.Cache.Dispose();
        }
        private void view_Click(object sender, EventArgs e) {
            // Control.MousePosition is in screen coordinates, so it is converted to the grid
            // control's client space before hit testing.
            Point pt = view.GridControl.PointToClient(Control.MousePosition);
            GridHitInfo info = view.CalcHitInfo(pt);
            if(info.InColumn && info.Column == colCheck) {
                // Each header click flips pbIsSelectAll and rewrites every row in dv to match, so
                // the header state drives the rows rather than reflecting them.
                if(pbIsSelectAll) {
                    pbIsEdit = true;
                    pbIsSelectAll = false;
                    ClearSelection();
                    return;
				}
                pbIsEdit = true;
                pbIsSelectAll = true;
                SelectAll();

            }
        }
        void view_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e) {

            if(e.Column != colCheck) return;
            // Clearing the inner elements stops the painter from drawing the caption and sort
            // glyph, leaving only the header background under the check box.
            e.Info.InnerElements.Clear();
            e.Painter.DrawObject(e.Info);
            DrawCheckBox(e.Graphics, e.Bounds, pbIsSelectAll);
            // Without Handled the grid would paint its default header over the custom drawing.
            e.Handled = true;
        }
        /// <summary>
        /// Represents whether the header check box was clicked
        /// </summary>
        public bool pbIsEdit;

        /// <summary>
        /// Unselect all check boxes in the checkmarks column
        /// </summary>
        public void ClearSelection() {
            // Each row is committed with EndEdit right after its value is set; with an empty view
            // the loop does nothing.
            for (int i = 0; i < dv.Count; i++) {
                dv[i][fieldName] = false;
            dv[i].EndEdit();            }
        }  
        /// <summary>
        /// Select all check boxes in the checkmarks column
        /// </summary>      
        public void SelectAll() {
            for (int i = 0; i < dv.Count; i++) {
                dv[i][fieldName] = true;
            dv[i].EndEdit();
            }
        }
    }

	#endregion
} // Namespace
