using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    /// <summary>
    /// The list of product categories that the inventory screens drop down to pick one. It is shown
    /// in a Popup; the screen gives the grid its data and handles the view's keys and the grid's
    /// double-click.
    /// </summary>
    public class PopupDataGridProdCat : UserControl
    {
        internal GridControl GrdPopupDataGrid = new GridControl();
        internal GridView gdvPopupDataGrid = new GridView();

        public PopupDataGridProdCat()
        {
            GrdPopupDataGrid.Dock = DockStyle.Fill;
            GrdPopupDataGrid.MainView = gdvPopupDataGrid;
            GrdPopupDataGrid.ViewCollection.AddRange(new BaseView[] { gdvPopupDataGrid });
            gdvPopupDataGrid.GridControl = GrdPopupDataGrid;
            gdvPopupDataGrid.OptionsBehavior.Editable = false;
            gdvPopupDataGrid.OptionsView.ShowGroupPanel = false;
            BorderStyle = BorderStyle.FixedSingle;
            Size = new Size(350, 250);
            MinimumSize = Size;
            MaximumSize = new Size(Size.Width * 3, Size.Height * 3);
            Controls.Add(GrdPopupDataGrid);
        }

        protected override void WndProc(ref Message m)
        {
            // Resize messages go to the hosting Popup first.
            Popup popup = Parent as Popup;
            if (popup == null || !popup.ProcessResizing(ref m))
            {
                base.WndProc(ref m);
            }
        }
    }
}
