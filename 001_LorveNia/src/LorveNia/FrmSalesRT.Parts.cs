using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia {
    public partial class FrmSalesRT {
        // The unit pieces (.15.cs) reach the unit popup (popupDataGridUM shown in popup, whose keys and
        // double clicks FrmSalesRT1.cs wires to grf and grg) by these names: its grid, its view and
        // its unit column.
        private UnitPopupParts ucUnit => new UnitPopupParts(popupDataGridUM);
        private Popup popUnit { get => popup; set => popup = value; }
        private struct UnitPopupParts
        {
            private readonly PopupDataGridUM p;
            public UnitPopupParts(PopupDataGridUM popup) { p = popup; }
            public GridControl grdUnit => p.gridPopup;
            public GridView gvUnit => p.viewPopup;
            public GridColumn colUnit => p.colId;
        }
    }

    /// <summary>
    /// The list of sales orders the Load piece sets up: a grid with the order's two text fields and
    /// its status, shown by the status list (repOrderStatus).
    /// </summary>
    public class UcSalesOrder : UserControl
    {
        internal GridControl grdOrder;
        internal GridView gvOrder;
        internal GridColumn colChar1;
        internal GridColumn colChar2;
        internal GridColumn colStatus;
        internal RepositoryItemLookUpEdit repOrderStatus;

        public UcSalesOrder()
        {
            grdOrder = new GridControl();
            gvOrder = new GridView();
            colChar1 = new GridColumn();
            colChar2 = new GridColumn();
            colStatus = new GridColumn();
            repOrderStatus = new RepositoryItemLookUpEdit();
            repOrderStatus.DisplayMember = "Description";
            repOrderStatus.ValueMember = "Code";
            grdOrder.MainView = gvOrder;
            grdOrder.RepositoryItems.Add(repOrderStatus);
            grdOrder.ViewCollection.Add(gvOrder);
            grdOrder.Dock = DockStyle.Fill;
            gvOrder.GridControl = grdOrder;
            gvOrder.Columns.AddRange(new GridColumn[] { colChar1, colChar2, colStatus });
            colChar1.FieldName = "Char1";
            colChar1.Visible = true;
            colChar2.FieldName = "Char2";
            colChar2.Visible = true;
            colStatus.FieldName = "Status";
            colStatus.ColumnEdit = repOrderStatus;
            colStatus.Visible = true;
            Controls.Add(grdOrder);
        }
    }

    /// <summary>The allocation picker: a lookup listing the allocation code and its description.</summary>
    public class UcAllocation : UserControl
    {
        internal RepositoryItemLookUpEdit repAllocationID;

        public UcAllocation()
        {
            repAllocationID = new RepositoryItemLookUpEdit();
            repAllocationID.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo("Code", ""),
                new LookUpColumnInfo("Description", "") });
            repAllocationID.DisplayMember = "Description";
            repAllocationID.ValueMember = "Code";
        }
    }
}
