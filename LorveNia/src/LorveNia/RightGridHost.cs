using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    /// <summary>
    /// The list that GridEditForm drops down in a Popup: a grid (Grid) and its view (View); the
    /// screen gives the grid its data and handles the view's keys and the grid's double-click.
    /// </summary>
    public class RightGridHost : UserControl
    {
        public GridControl Grid = new GridControl();
        public GridView View = new GridView();

        public RightGridHost()
        {
            Grid.Dock = DockStyle.Fill;
            Grid.MainView = View;
            Grid.ViewCollection.AddRange(new BaseView[] { View });
            View.GridControl = Grid;
            View.OptionsBehavior.Editable = false;
            View.OptionsView.ShowGroupPanel = false;
            BorderStyle = BorderStyle.FixedSingle;
            Size = new Size(400, 250);
            MinimumSize = Size;
            Controls.Add(Grid);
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
