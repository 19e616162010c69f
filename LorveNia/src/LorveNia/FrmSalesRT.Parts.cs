using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia {
    public partial class FrmSalesRT {
        // The names .OrderSet.cs uses for the unit popup (popupDataGridUM shown in popup, whose keys and
        // double clicks FrmSalesRT.Constructor.cs wires to viewPopup_KeyDown and gridPopup_DoubleClick): its grid,
        // its view and its unit column.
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
        // The Load file's ucSalesOrder is this unit popup too: its view, its grid (whose list the Load
        // sets), its code and name columns.
        private UnitPopupOrder ucSalesOrder => new UnitPopupOrder(popupDataGridUM);
        private struct UnitPopupOrder
        {
            private readonly PopupDataGridUM p;
            public UnitPopupOrder(PopupDataGridUM popup) { p = popup; }
            public GridView gvOrder => p.viewPopup;
            public GridControl repOrderStatus => p.gridPopup;
            public GridColumn colChar1 => p.colId;
            public GridColumn colChar2 => p.colName;
        }
        // ucAllocation's lookup is the customer lookup giu.
        private LookupParts ucAllocation => new LookupParts(giu);
        private struct LookupParts
        {
            private readonly DevExpress.XtraEditors.LookUpEdit l;
            public LookupParts(DevExpress.XtraEditors.LookUpEdit lookup) { l = lookup; }
            public RepositoryItemLookUpEdit repAllocationID => l.Properties;
        }
    }
}
