// The unit picker of the line grids (.ItemDetail fills and reads it): a grid of units with an OK button,
// shown in a drop-down under the focused cell.
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    public partial class FrmPurchaseRTCS
    {
        /// <summary>A grid of units (GridLookup, its view ViewLookup, the unit column ColumnLookup over
        /// the MiscTable items' Code, and their Description) and the button that takes the focused unit.</summary>
        private class UnitPopupGrid : UserControl
        {
            internal GridControl GridLookup = new GridControl();
            internal GridView ViewLookup = new GridView();
            internal GridColumn ColumnLookup = new GridColumn();
            internal GridColumn ColumnDescription = new GridColumn();
            internal Button ButtonOK = new Button();

            public UnitPopupGrid()
            {
                this.GridLookup.Dock = DockStyle.Fill;
                this.GridLookup.MainView = this.ViewLookup;
                this.ColumnLookup.FieldName = "Code";
                this.ColumnLookup.Visible = true;
                this.ColumnDescription.FieldName = "Description";
                this.ColumnDescription.Visible = true;
                this.ViewLookup.Columns.AddRange(new GridColumn[] { this.ColumnLookup, this.ColumnDescription });
                this.ButtonOK.Dock = DockStyle.Bottom;
                this.Controls.Add(this.GridLookup);
                this.Controls.Add(this.ButtonOK);
            }
        }

        /// <summary>The drop-down of the unit picker: Enter or the button takes the unit, F4 closes it.</summary>
        private Popup CreateUnitPopup()
        {
            this.popupContainerControlUnit.ViewLookup.KeyDown += new KeyEventHandler(this.gridView1_KeyDown);
            this.popupContainerControlUnit.ButtonOK.Click += new System.EventHandler(this.button1_Click);
            return new Popup(this.popupContainerControlUnit);
        }
    }
}
