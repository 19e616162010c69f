/*
 * Holds the state of FrmInventoryReportsM: the report grid's views, columns, lookup editors and
 * layout streams, the pivot grid's fields, the datasets that InitializeComponent wraps in
 * DataViews, the lookup lists that BindparentGrid fills, and the size, colour and load flags that
 * the constructor and the handlers share. Fields with initialisers exist before the constructor
 * body runs. The controls and DataViews without one stay null until InitializeComponent creates
 * them, so nothing may touch them before it. The short names have getters only, so a replacement
 * object must be assigned to the word-named field.
 */
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraTab;

namespace LorveNia
{
	// Fields of FrmInventoryReportsM. Where a part has both a word name and a short name (the report list, the pivot
	// grid, the date range, the report command, the datasets), the short name reads the named field.
	public partial class FrmInventoryReportsM
	{
		/// <summary>
		/// All 146 columns are built by field initialisers, before InitializeComponent runs, so
		/// code that reaches any of them never finds null.
		/// </summary>
		private GridColumn gridColumn1 = new GridColumn(), gridColumn2 = new GridColumn(), gridColumn3 = new GridColumn(), gridColumn4 = new GridColumn(), gridColumn5 = new GridColumn();
		private GridColumn gridColumn6 = new GridColumn(), gridColumn7 = new GridColumn(), gridColumn8 = new GridColumn(), gridColumn9 = new GridColumn(), gridColumn10 = new GridColumn();
		private GridColumn gridColumn11 = new GridColumn(), gridColumn12 = new GridColumn(), gridColumn13 = new GridColumn(), gridColumn14 = new GridColumn(), gridColumn15 = new GridColumn();
		private GridColumn gridColumn16 = new GridColumn(), gridColumn17 = new GridColumn(), gridColumn18 = new GridColumn(), gridColumn19 = new GridColumn(), gridColumn20 = new GridColumn();
		private GridColumn gridColumn21 = new GridColumn(), gridColumn22 = new GridColumn(), gridColumn23 = new GridColumn(), gridColumn24 = new GridColumn(), gridColumn25 = new GridColumn();
		private GridColumn gridColumn26 = new GridColumn(), gridColumn27 = new GridColumn(), gridColumn28 = new GridColumn(), gridColumn29 = new GridColumn(), gridColumn30 = new GridColumn();
		private GridColumn gridColumn31 = new GridColumn(), gridColumn32 = new GridColumn(), gridColumn33 = new GridColumn(), gridColumn34 = new GridColumn(), gridColumn35 = new GridColumn();
		private GridColumn gridColumn36 = new GridColumn(), gridColumn37 = new GridColumn(), gridColumn38 = new GridColumn(), gridColumn39 = new GridColumn(), gridColumn40 = new GridColumn();
		private GridColumn gridColumn41 = new GridColumn(), gridColumn42 = new GridColumn(), gridColumn43 = new GridColumn(), gridColumn44 = new GridColumn(), gridColumn45 = new GridColumn();
		private GridColumn gridColumn46 = new GridColumn(), gridColumn47 = new GridColumn(), gridColumn48 = new GridColumn(), gridColumn49 = new GridColumn(), gridColumn50 = new GridColumn();
		private GridColumn gridColumn51 = new GridColumn(), gridColumn52 = new GridColumn(), gridColumn53 = new GridColumn(), gridColumn54 = new GridColumn(), gridColumn55 = new GridColumn();
		private GridColumn gridColumn56 = new GridColumn(), gridColumn57 = new GridColumn(), gridColumn58 = new GridColumn(), gridColumn59 = new GridColumn(), gridColumn60 = new GridColumn();
		private GridColumn gridColumn61 = new GridColumn(), gridColumn62 = new GridColumn(), gridColumn63 = new GridColumn(), gridColumn64 = new GridColumn(), gridColumn65 = new GridColumn();
		private GridColumn gridColumn66 = new GridColumn(), gridColumn67 = new GridColumn(), gridColumn68 = new GridColumn(), gridColumn69 = new GridColumn(), gridColumn70 = new GridColumn();
		private GridColumn gridColumn71 = new GridColumn(), gridColumn72 = new GridColumn(), gridColumn73 = new GridColumn(), gridColumn74 = new GridColumn(), gridColumn75 = new GridColumn();
		private GridColumn gridColumn76 = new GridColumn(), gridColumn77 = new GridColumn(), gridColumn78 = new GridColumn(), gridColumn79 = new GridColumn(), gridColumn80 = new GridColumn();
		private GridColumn gridColumn81 = new GridColumn(), gridColumn82 = new GridColumn(), gridColumn83 = new GridColumn(), gridColumn84 = new GridColumn(), gridColumn85 = new GridColumn();
		private GridColumn gridColumn86 = new GridColumn(), gridColumn87 = new GridColumn(), gridColumn88 = new GridColumn(), gridColumn89 = new GridColumn(), gridColumn90 = new GridColumn();
		private GridColumn gridColumn91 = new GridColumn(), gridColumn92 = new GridColumn(), gridColumn93 = new GridColumn(), gridColumn94 = new GridColumn(), gridColumn95 = new GridColumn();
		private GridColumn gridColumn96 = new GridColumn(), gridColumn97 = new GridColumn(), gridColumn98 = new GridColumn(), gridColumn99 = new GridColumn(), gridColumn100 = new GridColumn();
		private GridColumn gridColumn101 = new GridColumn(), gridColumn102 = new GridColumn(), gridColumn103 = new GridColumn(), gridColumn104 = new GridColumn(), gridColumn105 = new GridColumn();
		private GridColumn gridColumn106 = new GridColumn(), gridColumn107 = new GridColumn(), gridColumn108 = new GridColumn(), gridColumn109 = new GridColumn(), gridColumn110 = new GridColumn();
		private GridColumn gridColumn111 = new GridColumn(), gridColumn112 = new GridColumn(), gridColumn113 = new GridColumn(), gridColumn114 = new GridColumn(), gridColumn115 = new GridColumn();
		private GridColumn gridColumn116 = new GridColumn(), gridColumn117 = new GridColumn(), gridColumn118 = new GridColumn(), gridColumn119 = new GridColumn(), gridColumn120 = new GridColumn();
		private GridColumn gridColumn121 = new GridColumn(), gridColumn122 = new GridColumn(), gridColumn123 = new GridColumn(), gridColumn124 = new GridColumn(), gridColumn125 = new GridColumn();
		private GridColumn gridColumn126 = new GridColumn(), gridColumn127 = new GridColumn(), gridColumn128 = new GridColumn(), gridColumn129 = new GridColumn(), gridColumn130 = new GridColumn();
		private GridColumn gridColumn131 = new GridColumn(), gridColumn132 = new GridColumn(), gridColumn133 = new GridColumn(), gridColumn134 = new GridColumn(), gridColumn135 = new GridColumn();
		private GridColumn gridColumn136 = new GridColumn(), gridColumn137 = new GridColumn(), gridColumn138 = new GridColumn(), gridColumn139 = new GridColumn(), gridColumn140 = new GridColumn();
		private GridColumn gridColumn141 = new GridColumn(), gridColumn142 = new GridColumn(), gridColumn143 = new GridColumn(), gridColumn144 = new GridColumn(), gridColumn145 = new GridColumn();
		private GridColumn gridColumn146 = new GridColumn();
		/// <summary>
		/// InitializeComponent gives each of these nine views its Name, binds it to afud and hooks
		/// gridView_PopupMenuShowing, the same as the six short-named views.
		/// </summary>
		private GridView GridView2 = new GridView(), GridView3 = new GridView(), GridView4 = new GridView(), GridView5 = new GridView(), GridView8 = new GridView();
		private GridView GridView9 = new GridView(), GridView10 = new GridView(), GridView11 = new GridView(), GridView14 = new GridView();
		/// <summary>
		/// One empty MemoryStream for each numbered view, named after it. They are created with the
		/// form and are not written by the constructor or InitializeComponent.
		/// </summary>
		private MemoryStream gridView2LayoutStream = new MemoryStream(), gridView3LayoutStream = new MemoryStream(), gridView4LayoutStream = new MemoryStream();
		private MemoryStream gridView5LayoutStream = new MemoryStream(), gridView8LayoutStream = new MemoryStream(), gridView9LayoutStream = new MemoryStream();
		private MemoryStream gridView10LayoutStream = new MemoryStream(), gridView11LayoutStream = new MemoryStream(), gridView14LayoutStream = new MemoryStream();
		/// <summary>
		/// Lookup editors created with the form. InitializeComponent does not attach any of them to
		/// a column.
		/// </summary>
		private RepositoryItemLookUpEdit RepositoryItemLookUpEdit3 = new RepositoryItemLookUpEdit(), RepositoryItemLookUpEdit9 = new RepositoryItemLookUpEdit(), RepositoryItemLookUpEdit12 = new RepositoryItemLookUpEdit();
		private RepositoryItemLookUpEdit RepositoryItemLookUpEdit14 = new RepositoryItemLookUpEdit(), RepositoryItemLookUpEdit21 = new RepositoryItemLookUpEdit(), RepositoryItemLookUpEdit23 = new RepositoryItemLookUpEdit();
		private RepositoryItemLookUpEdit RepositoryItemLookUpEdit32 = new RepositoryItemLookUpEdit(), RepositoryItemLookUpEdit34 = new RepositoryItemLookUpEdit(), RepositoryItemLookUpEdit39 = new RepositoryItemLookUpEdit();
		private RepositoryItemLookUpEdit RepositoryItemLookUpEdit63 = new RepositoryItemLookUpEdit(), RepositoryItemLookUpEdit66 = new RepositoryItemLookUpEdit(), RepositoryItemLookUpEdit69 = new RepositoryItemLookUpEdit();
		private RepositoryItemLookUpEdit RepositoryItemLookUpEdit79 = new RepositoryItemLookUpEdit();
		/// <summary>
		/// Six more views that InitializeComponent registers with afud. The report grid then holds
		/// fifteen views in all, and each one shares the one popup-menu handler.
		/// </summary>
		private GridView afue = new GridView(), afug = new GridView(), afvf = new GridView(), afvg = new GridView(), afvi = new GridView(), afzz = new GridView();
		/// <summary>
		/// afwb is the one column of afvf, and afwx is the one column of afvg.
		/// </summary>
		private GridColumn afwb = new GridColumn(), afwx = new GridColumn();
		/// <summary>
		/// afzj, afzk and afzl go to the pivot's row area, and all five fields are added to
		/// pivotGridControl1 in this order.
		/// </summary>
		private PivotGridField afzj = new PivotGridField(), afzk = new PivotGridField(), afzl = new PivotGridField(), pivotGridField11 = new PivotGridField(), pivotGridField12 = new PivotGridField();
		private DbProviderClass dbComm = new DbProviderClass();
		/// <summary>
		/// BindparentGrid sets CommandText on dbCommand before its try block, so dbCommand must be
		/// assigned before any lookup list is filled, or that call throws.
		/// </summary>
		private DbCommand dbCommand, DbSqlcommand;
		/// <summary>
		/// afsw has a getter only, so replacing the command must go through DbSqlcommand.
		/// </summary>
		private DbCommand afsw { get { return DbSqlcommand; } }
		private GeneralPurpose gp = new GeneralPurpose();
		private GeneralPurpose aftq { get { return gp; } }
		/// <summary>
		/// Supplies MiscTable, which InitializeComponent wraps as afve.
		/// </summary>
		private dsCommon ardsInvoices1 = new dsCommon();
		/// <summary>
		/// Supplies InventoryR, RequisitionR and FinishedGoods, wrapped as afvd, afvh and afvm
		/// through aftt.
		/// </summary>
		private dsInventory invsInventoryReports1 = new dsInventory();
		private dsInventory aftt { get { return invsInventoryReports1; } }
		/// <summary>
		/// Supplies PurchaseDetail, SalesDetail and InventroyCard, wrapped as afvr, afvs and afzy.
		/// </summary>
		private dsInventoryR afvq = new dsInventoryR();
		/// <summary>
		/// Supplies InventoryPivot, wrapped as afzu with AllowNew off, so no new rows can be added
		/// through that view.
		/// </summary>
		private dsReports afzt = new dsReports();
		/// <summary>
		/// Null until InitializeComponent builds each one over its table. A view made later over
		/// the same table would be a separate object with its own sort and filter.
		/// </summary>
		private DataView afvd, afvh, afvm, afvr, afvs, afzy, afve, afzu;
		/// <summary>
		/// BindparentGrid appends to the list it is given and never clears it, so a caller that
		/// wants a fresh list empties it first.
		/// </summary>
		private ArrayList alSE = new ArrayList(), alSECp = new ArrayList(), alGT = new ArrayList(), alInventory = new ArrayList(), cbxGroupC = new ArrayList();
		private ArrayList arCustomer = new ArrayList(), arTaxClass = new ArrayList(), arSalesEmployee = new ArrayList(), arShipVia = new ArrayList(), arLookup1 = new ArrayList(), arLookup2 = new ArrayList();
		private BindingSource Ar_InvoicesBindingSource = new BindingSource();
		private LorveNiaEnum.RefreshToolbarText ButtomToolbarState;
		private Color oldBackColor;
		private Color afta { get { return oldBackColor; } }
		/// <summary>
		/// The constructor sets both after InitializeComponent has set ClientSize to 820 by 560.
		/// Width and Height are the outer size, so they hold those numbers plus the window's border
		/// and caption.
		/// </summary>
		private int intFormWidth, intFormHeight;
		private int aftf { get { return intFormWidth; } }
		private int afte { get { return intFormHeight; } }
		// IsLoaded: the Load has finished; aftd: purchase (not sales) data is bound; aftb: toggles ToolBarClicked.
		private bool IsLoaded, aftd, aftb;
		/// <summary>
		/// aftc reads IsLoaded, which is false from construction until something sets it.
		/// </summary>
		private bool aftc { get { return IsLoaded; } }
		/// <summary>
		/// A drop-down list that cannot be typed into; each change of selection runs
		/// ReportTypeChanged.
		/// </summary>
		private ComboBox cbxReport;
		private ComboBox aftw { get { return cbxReport; } }
		/// <summary>
		/// The chart afzm takes this pivot grid as its DataSource, so the chart follows whatever
		/// the pivot shows.
		/// </summary>
		private PivotGridControl pivotGridControl1;
		private PivotGridControl afzg { get { return pivotGridControl1; } }
		/// <summary>
		/// The two ends of the date range, at x 78 and x 204 beside label7 in the filter panel.
		/// </summary>
		private DateTimePicker dateEdit1, dateEdit2;
		private DateTimePicker afub { get { return dateEdit1; } }
		private DateTimePicker afua { get { return dateEdit2; } }
		/// <summary>
		/// The report grid, which fills the lower split panel, with ucInvoices docked 150 pixels
		/// high at its bottom.
		/// </summary>
		private GridControl afud;
		/// <summary>
		/// Docked 200 pixels high at the bottom of the pivot tab.
		/// </summary>
		private DevExpress.XtraCharts.ChartControl afzm;
		/// <summary>
		/// aftv is set to the same object as splitContainerControl3, so both names change one
		/// splitter, and its splitter starts at 150.
		/// </summary>
		private SplitContainerControl splitContainerControl3, aftv;
		/// <summary>
		/// The filter panel in the upper split panel, holding the date pickers, the report list,
		/// the refresh button and the four group boxes.
		/// </summary>
		private Panel afuc;
		/// <summary>
		/// Its SelectedPageChanged runs tabControlMain_SelectedPageChanged, and xtraTabPage1 comes
		/// before xtraTabPage2.
		/// </summary>
		private XtraTabControl afze;
		private XtraTabPage xtraTabPage1, xtraTabPage2;
		/// <summary>
		/// Placed beside the report list but hidden from the start.
		/// </summary>
		private CheckBox checkBox1;
		/// <summary>
		/// afzq, afzp and afzo start checked and run the category, supplier and product handlers.
		/// afzr starts unchecked and runs ChartDataByColumnsChanged.
		/// </summary>
		private CheckEdit afzo, afzp, afzq, afzr;
		/// <summary>
		/// Lists the chart types Bar, Line and Pie, with none selected at the start; a change runs
		/// ChartTypeChanged.
		/// </summary>
		private ComboBox afzs;
		/// <summary>
		/// The small button after the report list; a click runs RefreshClicked.
		/// </summary>
		private Button afvx;
		private GroupBox GroupBox1, GroupBox2, GroupBox3, GroupBox4;
		/// <summary>
		/// label29 and lblSortDESC sit in GroupBox2, label53 sits in GroupBox3, and label7 sits at
		/// the head of the filter panel.
		/// </summary>
		private Label label7, label29, label53, lblSortDESC;
		private ToolTip toolTipController1 = new ToolTip();
		/// <summary>
		/// afsy is built around this control, so the two refer to one drill-down grid.
		/// </summary>
		private PivotPopup afsx;
		private Popup afsy;
		private InvoicesControl ucInvoices;
	}
}
