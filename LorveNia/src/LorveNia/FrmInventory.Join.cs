/*
 * Alternate names are mapped onto the designer-style fields of FrmInventory, so code written with
 * either naming scheme reaches the same objects. Each command and list property forwards its get
 * and set to one field, so assigning through an alias replaces the field itself.
 * ProductCategoryParts wraps a category popup: on first access through akxe or akxg it adds
 * columns and lookup editors to that popup's grid and view, and later reads reuse the same
 * instance. UnitPopupParts only wraps the unit popup and reads its grid, view and columns afresh
 * on each access.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;

namespace LorveNia
{
    // Other names for the same members: parts of FrmInventory use short names, others words. These join them to one member.
    public partial class FrmInventory
    {
        /// <summary>
        /// Each command alias has no storage of its own: a command assigned through akvk is the one
        /// odbcCommand1 holds, and the reverse is also true.
        /// </summary>
        private System.Data.Odbc.OdbcCommand akvk { get => odbcCommand1; set => odbcCommand1 = value; }
        private System.Data.Odbc.OdbcCommand akvl { get => odbcCommand2; set => odbcCommand2 = value; }
        private System.Data.Odbc.OdbcCommand akvm { get => odbcCommand3; set => odbcCommand3 = value; }
        private System.Data.Odbc.OdbcCommand akvo { get => odbcCommand5; set => odbcCommand5 = value; }
        private System.Data.Odbc.OdbcCommand akvp { get => odbcCommand6; set => odbcCommand6 = value; }
        private System.Data.Odbc.OdbcCommand akvq { get => odbcCommand7; set => odbcCommand7 = value; }
        private System.Data.Odbc.OdbcCommand akvr { get => odbcCommand8; set => odbcCommand8 = value; }
        private System.Data.Odbc.OdbcCommand akvs { get => odbcCommand9; set => odbcCommand9 = value; }
        private System.Data.Odbc.OdbcCommand akvt { get => odbcCommand10; set => odbcCommand10 = value; }
        private System.Data.Odbc.OdbcCommand akvu { get => odbcCommand11; set => odbcCommand11 = value; }
        private System.Data.Odbc.OdbcCommand akvv { get => odbcCommand12; set => odbcCommand12 = value; }
        private System.Data.Odbc.OdbcCommand akvw { get => odbcCommand13; set => odbcCommand13 = value; }
        private System.Data.Odbc.OdbcCommand akvx { get => odbcCommand14; set => odbcCommand14 = value; }
        private System.Data.Odbc.OdbcCommand akvy { get => odbcCommand15; set => odbcCommand15 = value; }
        private System.Data.Odbc.OdbcCommand akvz { get => odbcCommand16; set => odbcCommand16 = value; }
        private System.Data.Odbc.OdbcCommand akwa { get => odbcCommand17; set => odbcCommand17 = value; }
        private System.Data.Odbc.OdbcCommand akwb { get => odbcCommand18; set => odbcCommand18 = value; }
        private System.Data.Odbc.OdbcCommand akwc { get => odbcCommand19; set => odbcCommand19 = value; }
        private System.Data.Odbc.OdbcCommand akwe { get => odbcCommand21; set => odbcCommand21 = value; }
        private System.Data.Odbc.OdbcCommand akwf { get => odbcCommand22; set => odbcCommand22 = value; }
        private System.Data.Odbc.OdbcCommand akwg { get => odbcCommand23; set => odbcCommand23 = value; }
        private System.Data.Odbc.OdbcCommand akwh { get => odbcCommand24; set => odbcCommand24 = value; }
        private System.Data.Odbc.OdbcCommand akwj { get => odbcCommand26; set => odbcCommand26 = value; }
        private System.Data.Odbc.OdbcCommand akwk { get => odbcCommand27; set => odbcCommand27 = value; }
        private System.Data.Odbc.OdbcCommand akwl { get => odbcCommand28; set => odbcCommand28 = value; }
        private System.Data.Odbc.OdbcCommand akwt { get => odbcCommand36; set => odbcCommand36 = value; }
        private System.Data.Odbc.OdbcCommand akwv { get => odbcCommand38; set => odbcCommand38 = value; }
        /// <summary>
        /// The list aliases work the same way, and an ArrayList is a reference type, so items added
        /// through akze are also in arrayList1.
        /// </summary>
        private System.Collections.ArrayList akze { get => arrayList1; set => arrayList1 = value; }
        private System.Collections.ArrayList akzf { get => arrayList2; set => arrayList2 = value; }
        private System.Collections.ArrayList akzg { get => arrayList3; set => arrayList3 = value; }
        private System.Collections.ArrayList akzh { get => arrayList4; set => arrayList4 = value; }
        private System.Collections.ArrayList akzi { get => arrayList5; set => arrayList5 = value; }
        private System.Collections.ArrayList akzj { get => arrayList6; set => arrayList6 = value; }
        private System.Collections.ArrayList akzk { get => arrayList7; set => arrayList7 = value; }
        private System.Collections.ArrayList akzl { get => arrayList8; set => arrayList8 = value; }
        private System.Collections.ArrayList akzm { get => arrayList9; set => arrayList9 = value; }
        private System.Collections.ArrayList akzn { get => arrayList10; set => arrayList10 = value; }
        private System.Collections.ArrayList akzo { get => arrayList11; set => arrayList11 = value; }
        private System.Collections.ArrayList akzp { get => arrayList12; set => arrayList12 = value; }
        private System.Collections.ArrayList akzq { get => arrayList13; set => arrayList13 = value; }
        private System.Collections.ArrayList akzr { get => arrayList14; set => arrayList14 = value; }
        private System.Collections.ArrayList akzs { get => arrayList15; set => arrayList15 = value; }
        private System.Collections.ArrayList akzt { get => arrayList16; set => arrayList16 = value; }
        private System.Collections.ArrayList akzu { get => arrayList17; set => arrayList17 = value; }
        private System.Collections.ArrayList akzv { get => arrayList18; set => arrayList18 = value; }
        private System.Collections.ArrayList akzx { get => arrayList20; set => arrayList20 = value; }
        private System.Collections.ArrayList akzy { get => arrayList21; set => arrayList21 = value; }
        private System.Collections.ArrayList akzz { get => arrayList22; set => arrayList22 = value; }
        private System.Collections.ArrayList alaa { get => arrayList23; set => arrayList23 = value; }
        private System.Collections.ArrayList alab { get => arrayList24; set => arrayList24 = value; }
        private System.Collections.ArrayList alac { get => arrayList25; set => arrayList25 = value; }
        private System.Collections.ArrayList alad { get => arrayList26; set => arrayList26 = value; }
        private System.Collections.ArrayList alae { get => arrayList27; set => arrayList27 = value; }
        private System.Collections.ArrayList alaf { get => arrayList28; set => arrayList28 = value; }
        private System.Collections.ArrayList alag { get => arrayList29; set => arrayList29 = value; }
        private System.Collections.ArrayList alai { get => arrayList31; set => arrayList31 = value; }
        private System.Collections.ArrayList alaj { get => arrayList32; set => arrayList32 = value; }
        private System.Collections.ArrayList alak { get => arrayList33; set => arrayList33 = value; }
        private System.Collections.ArrayList alal { get => arrayList34; set => arrayList34 = value; }
        private System.Collections.ArrayList alam { get => arrayList35; set => arrayList35 = value; }

        // The popups' grids (FrmInventory.cs creates them) and names for their parts.
        private ProductCategoryParts productCategoryParts, secondProductCategoryParts;
        /// <summary>
        /// The parts are built on the first read and kept in productCategoryParts, so the
        /// constructor's registrations run once per form. Building them a second time would add
        /// another five columns to the same view. productCategoryGrid must already be set when akxe
        /// is first read, or the constructor fails on the null popup.
        /// </summary>
        private ProductCategoryParts akxe => productCategoryParts ?? (productCategoryParts = new ProductCategoryParts(productCategoryGrid));
        /// <summary>
        /// This works the same way for the second popup. SelectSecondPopupItem reads the focused
        /// row of jnk, takes its jnh value and uses it to look up the item code.
        /// </summary>
        private ProductCategoryParts akxg => secondProductCategoryParts ?? (secondProductCategoryParts = new ProductCategoryParts(secondProductCategoryGrid));
        /// <summary>
        /// This holds the popup's grid, its view, the columns and editors added to them, and a
        /// search box, all fixed for the object's life.
        /// </summary>
        private sealed class ProductCategoryParts
        {
            public readonly DevExpress.XtraGrid.GridControl jng;
            public readonly GridView jnk;
            /// <summary>
            /// There are five columns, but only jnh and jni get field names in the constructor. jnl
            /// and jnn show their values through the lookup editors jnm and jno.
            /// </summary>
            public readonly GridColumn jnh = new GridColumn(), jni = new GridColumn(), jnj = new GridColumn(), jnl = new GridColumn(), jnn = new GridColumn();
            public readonly RepositoryItemLookUpEdit jnm = new RepositoryItemLookUpEdit(), jno = new RepositoryItemLookUpEdit();
            /// <summary>
            /// This box is created along with the parts; the item search reaches it through
            /// txtSearch.
            /// </summary>
            public readonly TextBox jnp = new TextBox();
            // The item search (FrmInventory.Adds.cs) uses the popup's view, code column and search box by these names.
            public GridView viewItems => jnk;
            public GridColumn colItemCode => jnh;
            public TextBox txtSearch => jnp;
            /// <summary>
            /// The constructor assigns the editors to their columns and registers them in the
            /// grid's RepositoryItems before the columns join the view. Visible is set only after
            /// AddRange, when the columns belong to jnk.
            /// </summary>
            public ProductCategoryParts(PopupDataGridProdCat popup)
            {
                jng = popup.GrdPopupDataGrid;
                jnk = popup.gdvPopupDataGrid;
                // The item search and SelectSecondPopupItem read the item code from this column.
                jnh.FieldName = "Code";
                jni.FieldName = "Description";
                jnl.ColumnEdit = jnm;
                jnn.ColumnEdit = jno;
                jng.RepositoryItems.AddRange(new RepositoryItem[] { jnm, jno });
                jnk.Columns.AddRange(new GridColumn[] { jnh, jni, jnj, jnl, jnn });
                jnh.Visible = jni.Visible = jnj.Visible = jnl.Visible = jnn.Visible = true;
            }
        }
        /// <summary>
        /// This is another name for akxe, so the item search and the first category popup share one
        /// parts object and one set of columns.
        /// </summary>
        private ProductCategoryParts popupItemSearch => akxe;
        /// <summary>
        /// A new struct is made on every read. This costs little, because it holds only the popup
        /// reference, and it caches nothing. For example, SelectUnitFromPopup reads akxi.ory and
        /// akxi.orw from two separate instances that both reach the same popup.
        /// </summary>
        private UnitPopupParts akxi => new UnitPopupParts(unitOfMeasureGrid);
        /// <summary>
        /// Unlike ProductCategoryParts, this adds nothing to the popup's grid. It only renames
        /// members that PopupDataGridUM already exposes.
        /// </summary>
        private struct UnitPopupParts
        {
            private readonly PopupDataGridUM p;
            public UnitPopupParts(PopupDataGridUM popup) { p = popup; }
            /// <summary>
            /// Each property reads the popup's member at call time, so a replaced grid, view or
            /// column is seen on the next access.
            /// </summary>
            public DevExpress.XtraGrid.GridControl orv => p.gridPopup;
            public GridView ory => p.viewPopup;
            /// <summary>
            /// SelectUnitFromPopup takes the focused row's value in this column as the unit key for
            /// cboUnit.SelectedValue.
            /// </summary>
            public GridColumn orw => p.colId;
            public GridColumn orx => p.colName;
        }
    }
}
