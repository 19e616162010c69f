using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    /// <summary>
    /// The list of purchase and sales orders (PO/SO) that the order and invoice screens drop down
    /// to pick one. It is shown in a Popup; the screen gives the grid its data and handles the
    /// view's keys and the grid's double-click.
    /// </summary>
    public class PopupDataGridPOSO : UserControl
    {
        internal GridControl gridControl1 = new GridControl();
        internal GridView gridView1 = new GridView();
        internal GridColumn ee = new GridColumn(), ef = new GridColumn(), eh = new GridColumn();
        internal TextBox ek = new TextBox();
        // The sales order screen names the list's view eg, and FrmPurchaseOrderRG2C its grid ed.
        internal GridView eg { get { return gridView1; } }
        internal GridControl ed { get { return gridControl1; } }

        public PopupDataGridPOSO()
        {
            gridControl1.Dock = DockStyle.Fill;
            gridControl1.MainView = gridView1;
            gridControl1.ViewCollection.AddRange(new BaseView[] { gridView1 });
            gridView1.GridControl = gridControl1;
            gridView1.Columns.AddRange(new GridColumn[] { ee, ef, eh });
            ee.FieldName = "ac_code";
            ee.Visible = true;
            ef.Visible = true;
            eh.Visible = true;
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            BorderStyle = BorderStyle.FixedSingle;
            Size = new Size(450, 250);
            MinimumSize = Size;
            MaximumSize = new Size(Size.Width * 3, Size.Height * 3);
            ek.Dock = DockStyle.Top;
            Controls.Add(gridControl1);
            Controls.Add(ek);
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
