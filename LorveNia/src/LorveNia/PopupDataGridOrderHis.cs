using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    /// <summary>
    /// The order history behind a report cell: item, quantity, unit price and amount, with the
    /// total sales and revenue columns that some screens show. It is shown in a Popup; the screen
    /// gives the grid its data and handles the view's keys and the grid's double-click.
    /// </summary>
    public class PopupDataGridOrderHis : UserControl
    {
        internal GridControl grdOrderHis = new GridControl();
        internal GridView gvOrderHis = new GridView();
        internal GridColumn colProduct = new GridColumn(), colQuantity = new GridColumn(),
            colUnitPrice = new GridColumn(), colAmount = new GridColumn(),
            colTotalSales = new GridColumn(), colRevenue = new GridColumn();

        public PopupDataGridOrderHis()
        {
            grdOrderHis.Dock = DockStyle.Fill;
            grdOrderHis.MainView = gvOrderHis;
            grdOrderHis.ViewCollection.AddRange(new BaseView[] { gvOrderHis });
            gvOrderHis.GridControl = grdOrderHis;
            gvOrderHis.Columns.AddRange(new GridColumn[] { colProduct, colQuantity, colUnitPrice, colAmount, colTotalSales, colRevenue });
            colProduct.FieldName = "InventoryCode";
            colProduct.Visible = true;
            colQuantity.FieldName = "Quantity";
            colQuantity.Visible = true;
            colUnitPrice.FieldName = "UnitPrice";
            colUnitPrice.Visible = true;
            colAmount.FieldName = "Amount";
            colAmount.Visible = true;
            colTotalSales.FieldName = "TotalSales";
            colTotalSales.Visible = false;
            colRevenue.Visible = false;
            gvOrderHis.OptionsBehavior.Editable = false;
            gvOrderHis.OptionsView.ShowGroupPanel = false;
            BorderStyle = BorderStyle.FixedSingle;
            Size = new Size(600, 250);
            MinimumSize = Size;
            MaximumSize = new Size(Size.Width * 3, Size.Height * 3);
            Controls.Add(grdOrderHis);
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
