using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    /// <summary>
    /// A list that the sales screens drop down to pick a row. It is shown in a Popup; the screen
    /// gives the grid its data and handles the view's keys and the grid's double-click.
    /// </summary>
    public class PopupDataGrid4 : UserControl
    {
        internal GridControl gridControl1 = new GridControl();
        internal GridView gridView1 = new GridView();

        public PopupDataGrid4()
        {
            gridControl1.Dock = DockStyle.Fill;
            gridControl1.MainView = gridView1;
            gridControl1.ViewCollection.AddRange(new BaseView[] { gridView1 });
            gridView1.GridControl = gridControl1;
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            BorderStyle = BorderStyle.FixedSingle;
            Size = new Size(400, 250);
            MinimumSize = Size;
            MaximumSize = new Size(Size.Width * 3, Size.Height * 3);
            Controls.Add(gridControl1);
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
