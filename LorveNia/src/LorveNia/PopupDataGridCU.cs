/*
 * Shows a list of transactions inside a Popup. The constructor links a read-only DevExpress grid
 * view to its grid control and binds columns to TransID, DueDate, Amount, Payment, Balance and
 * VendorName, plus one hidden column with no field name. It then sets the control's size limits.
 * Window messages reach the parent Popup's ProcessResizing before this control handles them.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    /// <summary>
    /// The list of transactions behind a report cell (cash flow, customer aging and history). It is
    /// shown in a Popup; the screen gives the grid its data and handles the view's keys and the
    /// grid's double-click.
    /// </summary>
    public class PopupDataGridCU : UserControl
    {
        internal GridControl dataGrid = new GridControl();
        internal GridView dataGridView = new GridView();
        internal GridColumn gridColumn1 = new GridColumn(), gridColumn2 = new GridColumn(),
            gridColumn3 = new GridColumn(), gridColumn4 = new GridColumn(),
            gridColumn6 = new GridColumn(), gridColumn7 = new GridColumn(),
            gridColumn8 = new GridColumn();

        public PopupDataGridCU()
        {
            dataGrid.Dock = DockStyle.Fill;
            dataGrid.MainView = dataGridView;
            dataGrid.ViewCollection.AddRange(new BaseView[] { dataGridView });
            dataGridView.GridControl = dataGrid;
            // All seven columns must be in the view's collection before their field names and
            // visibility take effect on the shown grid.
            dataGridView.Columns.AddRange(new GridColumn[] { gridColumn1, gridColumn2, gridColumn3, gridColumn4, gridColumn6, gridColumn7, gridColumn8 });
            gridColumn1.FieldName = "TransID";
            gridColumn1.Visible = true;
            gridColumn2.FieldName = "DueDate";
            gridColumn2.Visible = true;
            gridColumn3.FieldName = "Amount";
            gridColumn3.Visible = true;
            gridColumn4.FieldName = "Payment";
            gridColumn4.Visible = true;
            gridColumn6.FieldName = "Balance";
            gridColumn6.Visible = true;
            gridColumn7.FieldName = "VendorName";
            gridColumn7.Visible = true;
            gridColumn8.Visible = false;
            dataGridView.OptionsBehavior.Editable = false;
            dataGridView.OptionsView.ShowGroupPanel = false;
            BorderStyle = BorderStyle.FixedSingle;
            Size = new Size(600, 250);
            // MinimumSize is set after Size, so it copies 600x250. The maximum then works out to
            // 1800x750, which limits how far the Popup's corner grip can stretch the list.
            MinimumSize = Size;
            MaximumSize = new Size(Size.Width * 3, Size.Height * 3);
            Controls.Add(dataGrid);
        }

        protected override void WndProc(ref Message m)
        {
            // Resize messages go to the hosting Popup first.
            Popup popup = Parent as Popup;
            // If the control has no Popup parent, or the message is not a hit test on the corner
            // grip, it is handled as usual. A grip hit returns HTTRANSPARENT so the popup itself
            // resizes.
            if (popup == null || !popup.ProcessResizing(ref m))
            {
                base.WndProc(ref m);
            }
        }
    }
}
