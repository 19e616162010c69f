/*
 * A bordered user control hosting a read-only two-column grid with filtering off, showing fields
 * Col1 and Col2 as Id and Name. The hosting Popup gets first chance at its window messages for
 * resizing. The control can grow from its designed size but cannot shrink below it.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Locations;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Drawing;
using LorveNia;

namespace LorveNia
{
    public class PopupDataGridUM : UserControl
    {
        private IContainer components;
        internal GridControl gridPopup;
        /// <summary>
        /// Binds field Col1, and colName binds Col2, so a data source needs members with those
        /// names.
        /// </summary>
        internal GridColumn colId;
        internal GridColumn colName;
        internal GridView viewPopup;
        // The sales order screen names the grid, its view and the code column so.
        internal GridControl gridDataControl { get { return gridPopup; } }
        internal GridView gridViewData { get { return viewPopup; } }
        internal GridColumn gridColumnItem { get { return colId; } }

        /// <summary>
        /// Size limits are taken after InitializeComponent sets the size, so the popup can grow to
        /// three times its designed size, 321x192 up to 963x576, but not shrink.
        /// </summary>
        public PopupDataGridUM()
        {
            this.InitializeComponent();
            base.MinimumSize = base.Size;
            base.MaximumSize = new Size(base.Size.Width * 3, base.Size.Height * 3);
            // Double buffering and ResizeRedraw repaint the whole control on each size change.
            base.DoubleBuffered = true;
            base.ResizeRedraw = true;
            // Only the grid takes FrmMain.pfFont; the control itself keeps the Tahoma font set in
            // InitializeComponent.
            this.gridPopup.Font = FrmMain.pfFont;
        }

        protected override void WndProc(ref Message m)
        {
            // Resize messages are handled by the hosting Popup first; only unhandled ones reach
            // the default procedure. Assumes the parent is a Popup.
            if (!((base.Parent as Popup)).ProcessResizing(ref m))
            {
                base.WndProc(ref m);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// With a padding of 9 on every side, the filled grid gets 0x141-18 by 0xc0-18, which is
        /// 303x174, matching its designed size of 0x12f by 0xae.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridPopup = new GridControl();
            this.viewPopup = new GridView();
            this.colId = new GridColumn();
            this.colName = new GridColumn();
            this.gridPopup.BeginInit();
            this.viewPopup.BeginInit();
            base.SuspendLayout();
            this.gridPopup.Dock = DockStyle.Fill;
            this.gridPopup.Location = new Point(9, 9);
            this.gridPopup.MainView = this.viewPopup;
            this.gridPopup.Name = "gcPopup";
            this.gridPopup.Size = new Size(0x12f, 0xae);
            this.gridPopup.TabIndex = 0;
            this.gridPopup.ViewCollection.AddRange(new BaseView[] { this.viewPopup });
            this.viewPopup.Columns.AddRange(new GridColumn[] { this.colId, this.colName });
            this.viewPopup.GridControl = this.gridPopup;
            this.viewPopup.Name = "AMEPop";
            this.viewPopup.OptionsBehavior.Editable = false;
            this.viewPopup.OptionsCustomization.AllowFilter = false;
            this.viewPopup.OptionsView.ShowGroupPanel = false;
            this.colId.Caption = "Id";
            this.colId.FieldName = "Col1";
            this.colId.Name = "Id";
            this.colId.Visible = true;
            this.colId.VisibleIndex = 0;
            this.colId.Width = 80;
            this.colName.Caption = "Name";
            this.colName.FieldName = "Col2";
            this.colName.Name = "Name";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            this.colName.Width = 150;
            base.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = SystemColors.Window;
            this.BorderStyle = BorderStyle.FixedSingle;
            base.Controls.Add(this.gridPopup);
            this.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0xee);
            this.Margin = new Padding(0);
            base.Name = "PopupDataGridUM";
            base.Padding = new Padding(9);
            base.Size = new Size(0x141, 0xc0);
            this.gridPopup.EndInit();
            this.viewPopup.EndInit();
            base.ResumeLayout(false);
        }
    }
}
