/*
 * Declares, as fields of the partial form class, the form's tab pages, panels, buttons, text
 * boxes, combo boxes, date pickers, DevExpress grids, views, columns, repository editors and the
 * data views the grids show, so every other part of the class can reach them. A few entries are
 * properties with no storage of their own: each reads and writes one field declared elsewhere, so
 * a value set here lands in that field. FrmInventoryAdj.Join.cs lays further names over many of
 * these members, so one control can be reached through a chain of two or three names that all end
 * at a single field.
 */
namespace LorveNia
{
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Globalization;
    using System.Windows.Forms;

    // Fields for the controls and components that InitializeComponent (FrmInventoryAdj.Components.cs) creates.
    // Those the constructor (FrmInventoryAdj.cs) uses under its declared names store there.
    public partial class FrmInventoryAdj
    {
        private GridColumn colItem;
        /// <summary>
        /// tabMain in Join.cs writes through this property to tabInventoryAdj, so tabMain,
        /// tabControl and tabInventoryAdj all name one TabControl; RefreshTabToolbar and
        /// RefreshStatus choose their toolbar and counted view from its SelectedIndex.
        /// </summary>
        private TabControl tabControl { get => tabInventoryAdj; set => tabInventoryAdj = value; }
        private TabPage tabPageH;
        private AccPanel panelH;
        private Panel panelH3;
        private Button butTM;
        private Panel panelH3P;
        private RadioButton rbPurChgNa;
        private RadioButton rbPurChg;
        private TextBox txtCharge;
        private CheckBox chkADisPer;
        private DateTimePicker dteACDate;
        private Label lblACDate;
        private Label lblACur;
        private TextBox mtxtACur;
        private Label lblADis;
        private Label lblCharge;
        private Label lblExcRate;
        private Button btnCur;
        private ComboBox comboTaxCode;
        private TextBox txtAExcRate;
        /// <summary>
        /// asek, headerView and adjustView in Join.cs all write through dvIH to
        /// dvInventoryAdjDetailGrid, so the four names share one DataView, which RefreshStatus
        /// counts for tab 0 and any index other than 1 or 2.
        /// </summary>
        private DataView dvIH { get => dvInventoryAdjDetailGrid; set => dvInventoryAdjDetailGrid = value; }
        private dsInventory dsInventory;
        private Label lblTotalD;
        private Label lblTotal;
        private TextBox txtTotal;
        private Label lblQuantity;
        private TextBox txtTaxAmt;
        private TextBox txtADis;
        private TextBox txtAmount;
        private TextBox txtExcRate;
        private System.Windows.Forms.Label label11;
        private DateTimePicker dteAdjDate;
        private Panel panelH2;
        private Label lblSearch;
        private TextBox txtSearch;
        /// <summary>
        /// Join.cs reaches this editor as txtDocNo, and its buttonEdit_ handlers pass Click,
        /// KeyDown and Validating on to ReferenceButtonClick, ReferenceKeyDown and
        /// ReferenceValidating.
        /// </summary>
        private ButtonEdit buttonEdit;
        private Label fl_txtProdName;
        private Label lblWarr;
        private ComboBox cboWarehouse;
        /// <summary>
        /// Two names in Join.cs, documentSeriesComboBox and asif, both store here, so either one
        /// sets the same combo box.
        /// </summary>
        private ComboBox comboBox1;
        private Label label5;
        private ComboBox comboBox2;
        private Label label3;
        private AccPanel panelHItems;
        private GridControl gridControl1;
        private DataView dvIL;
        private GridView gridView1;
        private GridColumn colDescription;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private GridColumn colUnit;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private GridColumn colLoc;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private GridColumn colQuantity;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private Button btnAddID;
        private AccPanel panelD;
        private GridControl gridControl4;
        private DataView dvSIL;
        private GridView gridView4;
        private GridColumn colSerialNo;
        private RepositoryItemTextEdit repositorySerialNo;
        private GridColumn colSLoc;
        private RepositoryItemLookUpEdit repositorySItem;
        private GridColumn colSubtotal;
        /// <summary>
        /// gridView3_RowCellStyle reads each row's value in this column to grey out and strike
        /// through serials whose expiry is before today.
        /// </summary>
        private GridColumn colExpiry;
        private RepositoryItemDateEdit repositoryExpiry;
        private GridColumn colWarranty;
        private RepositoryItemDateEdit repositoryWarranty;
        private GridColumn colSIcChk;
        private RepositoryItemCheckEdit repositorySIcChk;
        private GridColumn colRemark;
        private RepositoryItemMRUEdit repositoryRemark;
        private GridColumn colMemo;
        private RepositoryItemTextEdit repositoryMemo;
        private GridColumn colNote;
        private RepositoryItemTextEdit repositoryNote;
        private GridColumn colONameC;
        private RepositoryItemTextEdit repositoryItemTextEdit6;
        private GridColumn colOItemNameC;
        private RepositoryItemTextEdit repositoryItemTextEdit5;
        private Panel panelD5;
        /// <summary>
        /// Neither this picker nor dteFrom has a ValueChanged handler that does any work, so
        /// changing either one has no effect.
        /// </summary>
        private DateTimePicker dteTo;
        private Label lblFrom;
        private DateTimePicker dteFrom;
        /// <summary>
        /// Join.cs reaches this picker as expireDateEdit.
        /// </summary>
        private DateTimePicker dateEdit;
        private Button btnSerialFind;
        private ComboBox cboSerialLoc;
        private TextBox txtSerialQty;
        private Button btnAdd;
        private Label lblSerialQty;
        private Label lblTo;
        private TextBox txtSerialItem;
        private Label Label16;
        private Label lblSerialItem;
        private Label Label8;
        private Button btnIToggle;
        private AccPanel panelC;
        private Button btnCToggle;
        private Button btnCAdd;
        private GridControl gridControl8;
        private DataView dvSILQD;
        private GridView gridView8;
        private GridColumn colCChk;
        private RepositoryItemCheckEdit repositoryCChk;
        private GridColumn colCSerial;
        private RepositoryItemLookUpEdit repositoryCSerial;
        private DataView dvSIQ1;
        private GridColumn colCLoc;
        private GridColumn colCQty;
        private RepositoryItemTextEdit repositoryCQty;
        private GridColumn colCBalance;
        private AccPanel panelE;
        private Panel panelE5;
        private TextBox txtGenQty;
        private Label lblGenItem;
        private Label lblGenQty;
        private Button btnGenAdd;
        private Button btnGenFind;
        private Label lblGenCount;
        private TextBox txtGenItemCr;
        private TextBox txtGenItemCode;
        private GridControl gridControl2;
        private DataView dvSIL2;
        private GridView gridView2;
        private GridColumn colGData;
        private RepositoryItemTextEdit repositoryItemTextEdit7;
        private GridColumn colGItemName;
        private GridColumn colGItemCr;
        private RepositoryItemTextEdit repositoryItemTextEdit10;
        private GridColumn colGItemNo;
        private RepositoryItemTextEdit repositoryItemTextEdit12;
        private TabPage tabPageC;
        /// <summary>
        /// The list grid, its DataView (stored in dvMultiPage, which RefreshStatus counts on tab
        /// index 1) and its view, whose layout SaveOrLoadLayouts keeps in the registry and also
        /// copies into layoutStream.
        /// </summary>
        private GridControl gridControlList { get => grdDataGridList; set => grdDataGridList = value; }
        private DataView dvList { get => dvMultiPage; set => dvMultiPage = value; }
        private GridView gridViewList { get => gridViewGridList; set => gridViewGridList = value; }
        private GridColumn colLDept;
        private RepositoryItemLookUpEdit repositoryLDept;
        private GridColumn colLClass;
        private RepositoryItemLookUpEdit repositoryLClass;
        private GridColumn colLNumber;
        private GridColumn colLName;
        /// <summary>
        /// Assigning colLAmount replaces the column that gridCol_TotalItem holds, because the two
        /// names share one field.
        /// </summary>
        private GridColumn colLAmount { get => gridCol_TotalItem; set => gridCol_TotalItem = value; }
        private GridColumn colLExRate;
        private GridColumn colLTaxAdj;
        private TabPage tabPage1;
        private SplitContainerControl splitLog;
        private DateTimePicker dteLogTo;
        private Label lblLogTo;
        private Button btnLogRefresh;
        private Label lblLogFrom;
        private DateTimePicker dteLogFrom;
        /// <summary>
        /// The log grid: RefreshStatus counts dvLog on tab index 2, SaveOrLoadLayouts stores
        /// gridViewLog's layout in the registry, and gridViewLog_PopupMenuShowing turns off items 3
        /// and 4 of its column menu.
        /// </summary>
        private GridControl gridControlLog;
        private DataView dvLog;
        private GridView gridViewLog;
        private GridColumn colLogType;
        private GridColumn colLogNumber;
        private GridColumn colLogName;
        /// <summary>
        /// These three log columns store in gridCol_BalQty, gridCol_CostAmt and gridCol_AdjDate.
        /// </summary>
        private GridColumn colLogQty { get => gridCol_BalQty; set => gridCol_BalQty = value; }
        private GridColumn colLogAmount { get => gridCol_CostAmt; set => gridCol_CostAmt = value; }
        private GridColumn colLogDate { get => gridCol_AdjDate; set => gridCol_AdjDate = value; }
        private GridColumn colLogUser;
        private DataView dvSerial1;
        private DataView dvPurchase;
        private DataView dvSales;
        private DataView dvMisc;
        /// <summary>
        /// Stores in hlpInventoryAdj.
        /// </summary>
        private HelpProvider helpProvider1 { get => hlpInventoryAdj; set => hlpInventoryAdj = value; }
        private DataView dvInventory2;
        private DataView dvPurchaseLog;
        private DataView dvInventory3;
        private DataView dvSerial3;
    }
}
