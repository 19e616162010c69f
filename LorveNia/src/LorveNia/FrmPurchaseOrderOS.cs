/*
 * A Windows Forms form whose constructor shows a splash screen and raises its progress value while
 * data tables and labels are loaded. It then gives the item and order grid columns their number
 * formats and makes the order grid's total and group-total formats match one existing column's
 * summary format. Finally it hooks the position-changed event of the currency manager bound to
 * dvRcObj, so moving through that view runs ItemListingBindingContext. The form holds its data
 * commands, lookup views, grid controls and image streams as fields for its whole life. Dispose
 * releases the three image streams and the component container before handing off to the base
 * form.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;
using System.ComponentModel;

namespace LorveNia
{
	public partial class FrmPurchaseOrderOS : LorveNia.MDIForm
	{
        /// <summary>
        /// Text field with no initializer, so it starts as null until something assigns it.
        /// </summary>
        string pszPOItemRemark;
        /// <summary>
        /// Starts false on every new instance of the form.
        /// </summary>
        bool blCheck = false;

		#region Class Members
		/// <summary>
		/// Splash window created and shown at the start of the constructor; its progress is set
		/// through a static member of FrmSplash rather than through this instance.
		/// </summary>
		private FrmSplash pfrmSplash;
		/// <summary>
		/// Database provider helper, created as a field initializer, so it exists before the
		/// constructor body runs.
		/// </summary>
		private DbProviderClass pDbProvider = new DbProviderClass();
        DevExpress.XtraReports.UI.XtraReport pxtraReport;
		/// <summary>
		/// The commands are typed as the provider-neutral System.Data.Common.DbCommand base class,
		/// so each one can hold an OleDb, SQL Server or ODBC command object.
		/// </summary>
		System.Data.Common.DbCommand pcmdSupplier;
		System.Data.Common.DbCommand pcmdItemDetail;
		System.Data.Common.DbCommand pcmdExchangeRateLookUp;
		System.Data.Common.DbCommand pcmdCustomer;
        System.Data.Common.DbCommand pcmdPOOutstanding;
        System.Data.Common.DbCommand pcmdDelete;
		/// <summary>
		/// Refresh toolbar text mode; it keeps the enum's default value until assigned.
		/// </summary>
		private LorveNiaEnum.RefreshToolbarText enumRefresh ;
		Color gActiveColor;
        /// <summary>
        /// The load and change flags all start false, while pbFirstLoad below starts true, so code
        /// can tell the first load apart from later ones.
        /// </summary>
        bool pbFormLoaded = false,
             pbAllowRateChange = false,
             pbRecCntChanged = false;
        bool pbFirstLoad = true;
        /// <summary>
        /// Filled in the constructor from Width and Height right after LoadLabel, so they hold the
        /// form's size at construction time.
        /// </summary>
        int pnFormIntWidth,
             pnFormIntHeight;
        /// <summary>
        /// Working price and quantity values for the item grid; as doubles they start at 0.0 and
        /// can carry rounding error in sums.
        /// </summary>
        double pnPrintPrice,
               pnGrdItemQty,
               pnGrdItemPrice,
               pnTotalChildQty,
               pnItemCurrentPrice;
        /// <summary>
        /// Holds a dialog result; it defaults to DialogResult.None until assigned.
        /// </summary>
        System.Windows.Forms.DialogResult gResult;
        private HelpProvider HelpProvider1;
        /// <summary>
        /// Tooltip component created with the form; it is not added to the components container, so
        /// the Dispose override does not release it.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1 = new System.Windows.Forms.ToolTip();

        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private AccPanel accPanelHeader;
        private Label lblTCurrency;
        Label label56;
        Label label57;

		string formLayoutSetting = "";

		/// <summary>
		/// Empty table created with the form; it stays without columns or rows until something
		/// fills it.
		/// </summary>
		DataTable dtAccessControl = new DataTable();
		dsCommon dsCommon1;
        dsInventory dsInventory1;
        dsAccount dsAccount1;
		/// <summary>
		/// Helper instance created per form.
		/// </summary>
		GeneralPurpose gp = new GeneralPurpose();
        /// <summary>
        /// Unlike pdvItemTaxCode and the other lookup views, these views carry no access modifier,
        /// but as class members they are private anyway.
        /// </summary>
        System.Data.DataView dvCheckForClose;
        System.Data.DataView dvCheckForCloseSO;
        private DataView dvCheckForCloseGrd;
        private DataView pdvPrefix;
        private DataView pdvItemTaxCode;
        System.Windows.Forms.GroupBox groupBox2;
        GroupBox PO;
        TextBox txtTPOOutstanding;
        TextBox txtTReceiveAmt;
        TextBox txtTQty;
        TextBox txtTGSTAmt;
        TextBox txtTAmount;
        TextBox txtTPoAmt;
        TextBox txtTDiscountAmt;
        private ComboBox cmbTGSTCode;
        private ComboBox cmbTTaxType;
        TextBox txtTAddressLn1;
        TextBox txtTAddressLn2;
        TextBox txtTAddressLn3;
        TextBox txtTDate;
        TextBox txtTDeliveryTo;
        TextBox txtTAddressLn4;
        TextBox txtTAddressLn5;
        GroupBox groupBox4;
        TextBox txtTExchangeRate;
        TextBox txtTCurrencyAmt;
        private ComboBox cmbTDiscountType;
        private ComboBox cmbTCurrencyType;
        TextBox txtTRTotal;
        private Label label7;
        private Label label8;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label73;
        Label label58;
        Label label59;
        Label label61;
        Label label62;
        Label label63;
        Label label64;
        /// <summary>
        /// Item lookup view; like the other DataView fields it has no initializer here and is null
        /// until assigned.
        /// </summary>
        private DataView pdvItemLookUp;
        private ComboBox cmbTDiscType;
        private Label label28;
        private TextBox txtRefDONo;
        private ComboBox cmbDeliveryMethod;
        private DataView pdvDeliveryMethodLookUp;
        private DataView pdvGSTCodeLookUp;
        private Label label5;
        private ComboBox cmbDeliveryCompany;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox chkClosePOWhenReceive;
        private DataView pdvTaxTypeLookUp;
        private DateTimePicker dtpFromDate;
        private ComboBox cmbRefQuoteNo;
        private ComboBox cmbSalesPerson;
        private TabPage tabPage3;
        private DataView pdvSalesPerson;
        private TabPage tabPage4;
        private DataView pdvLocationLookUp;
        private ComboBox cmbLocation;
        private Label lbRefQuoteOrderNo;
        private Label label6;
        DateTimePicker txtTDocDate;
        DateTimePicker txtDeliveryDate;
        private DataView pdvUser;
        /// <summary>
        /// The constructor asks the form's BindingContext for the currency manager of this view
        /// with an empty data member and handles its PositionChanged event, so this view must be
        /// assigned before the constructor reaches that line.
        /// </summary>
        private System.Data.DataView dvRcObj;
        private DataView pdvItemListingLookUp;
        private DataView pdvItemListingLookUpEx;
        private System.Windows.Forms.Button btnRefresh;
        private SplitContainerControl splitContainerControl1;
        private SplitContainerControl splitContainerControl2;
        private GridControl dgGrdItemDetail2;
        private GridView gvwItemDetail2;
        private GridView gvwItemDetail2Sub;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn colActualAmt;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        /// <summary>
        /// Lookup editors used inside grid cells; a single repository item can serve many rows of
        /// its column.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rpLkItemCode2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rpLkLocCode;
        private Label lblRemark;
        private Label lblDiscAmount;
        private Label lblDiscount;
        private Label lblCurrencyAmount;
        private Label lblAmount;
        private Label lblQty;
        private Label lblTotal;
        private Label lblRemainingQty;
        private DevExpress.XtraTab.XtraTabControl tabPOItem;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraGrid.GridControl dgGrdItemDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvwItemDetail;
        private DevExpress.XtraGrid.Columns.GridColumn colItemCode;
        private DevExpress.XtraGrid.Columns.GridColumn colItemDesc;
        private DevExpress.XtraGrid.Columns.GridColumn colItemAmt;
        private DevExpress.XtraGrid.Columns.GridColumn colItemQty;
        private DevExpress.XtraGrid.Columns.GridColumn colItemTax;
        private DevExpress.XtraGrid.Columns.GridColumn colItemPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colItemDiscount;
        private DevExpress.XtraGrid.Columns.GridColumn colItemGSTCode;
        private DevExpress.XtraGrid.Columns.GridColumn colItemTaxType;
        private DevExpress.XtraGrid.Columns.GridColumn colItemTaxAmt;
        private DevExpress.XtraGrid.Columns.GridColumn colItemRemark1;
        private DevExpress.XtraGrid.Columns.GridColumn colColorID;
        private DevExpress.XtraGrid.Columns.GridColumn colSizeID;
        private DevExpress.XtraGrid.Columns.GridColumn colItemImage;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraGrid.GridControl dgMultiSupplier;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMultiSupplier;
        private DevExpress.XtraGrid.Columns.GridColumn gvGenerate;
        private DevExpress.XtraGrid.Columns.GridColumn gvMSupplierCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvMSupplierName;
        private DevExpress.XtraGrid.Columns.GridColumn gvMFormula;
        private DevExpress.XtraGrid.Columns.GridColumn gvMSuppPrice;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rpLkTaxType;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn colTCurAmt;
        private DevExpress.XtraGrid.Columns.GridColumn colActualQty;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rpLkGSTCode;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rpLkBatchCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rpLkBatchCode2;
        private DevExpress.XtraGrid.Columns.GridColumn gvID;
        private DevExpress.XtraGrid.Columns.GridColumn gvCost;
        private DevExpress.XtraGrid.Columns.GridColumn gvPO;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit rpMemoRemark1;
        private DevExpress.XtraTab.XtraTabControl tabOtherInfo;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private DevExpress.XtraGrid.GridControl dgPoItem;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPoItem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn colPoQty;
        private DevExpress.XtraGrid.Columns.GridColumn colPoReceivedQty;
        private DevExpress.XtraGrid.Columns.GridColumn colPoOutstandingQty;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rpLkItemCode;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn30;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn31;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn32;
        /// <summary>
        /// Temporary item view for the order item grid.
        /// </summary>
        private DataView pdvTempPOItem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn33;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rpLkLocationCode;
        private SplitContainerControl splitContainerControl3;
        private SplitContainerControl splitContainerControl4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn34;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn35;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn36;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn37;
        private System.Windows.Forms.PictureBox picItemImage;
        private DevExpress.XtraGrid.GridControl dgRFQ;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRFQ;
        private DevExpress.XtraGrid.Columns.GridColumn gvRFQDocNo;
        private DevExpress.XtraGrid.Columns.GridColumn gvRFQDocDate;
        private DevExpress.XtraGrid.Columns.GridColumn colUnFilledQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvRFQItemCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvRFQLocation;
        private DevExpress.XtraGrid.Columns.GridColumn gvRFQBatchSerial;
        private DevExpress.XtraGrid.Columns.GridColumn gvRFQDescription;
        private DevExpress.XtraGrid.Columns.GridColumn gvRFQColourID;
        private DevExpress.XtraGrid.Columns.GridColumn gvRFQSizeID;
        private DevExpress.XtraGrid.Columns.GridColumn gvRFQForPrice;
        private DevExpress.XtraGrid.Columns.GridColumn gvRFQQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvRFQPrice;
        private DevExpress.XtraGrid.Columns.GridColumn gvRFQSKCode;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn38;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn39;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn40;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn41;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn42;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn43;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn44;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn45;
        /// <summary>
        /// Component container; it may be null, which is why Dispose checks it before releasing it.
        /// </summary>
        private System.ComponentModel.Container components;

        /// <summary>
        /// Twenty-five lists, each created empty with the form; ArrayList holds untyped object
        /// references, so readers must cast what they take out.
        /// </summary>
        private ArrayList arrayList1 = new ArrayList();
        private ArrayList arrayList2 = new ArrayList();
        private ArrayList arrayList3 = new ArrayList();
        private ArrayList arrayList4 = new ArrayList();
        private ArrayList arrayList5 = new ArrayList();
        private ArrayList arrayList6 = new ArrayList();
        private ArrayList arrayList7 = new ArrayList();
        private ArrayList arrayList8 = new ArrayList();
        private ArrayList arrayList9 = new ArrayList();
        private ArrayList arrayList10 = new ArrayList();
        private ArrayList arrayList11 = new ArrayList();
        private ArrayList arrayList12 = new ArrayList();
        private ArrayList arrayList13 = new ArrayList();
        private ArrayList arrayList14 = new ArrayList();
        private ArrayList arrayList15 = new ArrayList();
        private ArrayList arrayList16 = new ArrayList();
        private ArrayList arrayList17 = new ArrayList();
        private ArrayList arrayList18 = new ArrayList();
        private ArrayList arrayList19 = new ArrayList();
        private ArrayList arrayList20 = new ArrayList();
        private ArrayList arrayList21 = new ArrayList();
        private ArrayList arrayList22 = new ArrayList();
        private ArrayList arrayList23 = new ArrayList();
        private ArrayList arrayList24 = new ArrayList();
        private ArrayList arrayList25 = new ArrayList();
        /// <summary>
        /// Three in-memory image buffers created empty with the form and released in Dispose.
        /// </summary>
        private MemoryStream pmsImage1 = new MemoryStream();
        private MemoryStream pmsImage2 = new MemoryStream();
        private MemoryStream pmsImage3 = new MemoryStream();

        #endregion

		/// <summary>
		/// The steps run in a fixed order: show the splash, load the tables and labels, record the
		/// form size, format the grid columns, set the help file, then hook the position-changed
		/// handler. Every column, summary collection and help provider used after LoadLabel is
		/// dereferenced directly, so each must already exist by then or the constructor throws
		/// NullReferenceException.
		/// </summary>
		public FrmPurchaseOrderOS()
		{
			// The splash is shown without blocking, so the constructor keeps running while it is
			// on screen.
			pfrmSplash = new FrmSplash();
			pfrmSplash.Show();
			// DoEvents pumps the message queue once so the splash can paint before the table
			// loading below takes the UI thread.
			Application.DoEvents();
			// piProgress is static, so the value is shared by every FrmSplash instance; Refresh
			// then repaints the splash so the new value shows.
			FrmSplash.piProgress = 5;
			pfrmSplash.Refresh();

			// Tables are opened before the labels are loaded and before any column formatting
			// below.
			OpenAllTable();
			LoadLabel();
            // The back color comes from a static member of FrmMain, so every form reading it gets
            // the same color.
            BackColor = FrmMain.pcSkillColor;
            // Width and Height are read after LoadLabel, so any size change made by the loading
            // steps is already included.
            pnFormIntWidth = this.Width;
            pnFormIntHeight = this.Height;

			// Second progress step, raised from 5 to 10 once tables and labels are in place.
			FrmSplash.piProgress = 10;
			pfrmSplash.Refresh();

            // Each column's display format comes from a shared format string in FrmMain, so
            // changing that string changes every form that uses it.
            colItemAmt.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            // The tax column uses a different shared format string from the amount and quantity
            // columns around it.
            colItemTax.DisplayFormat.FormatString = FrmMain.pszNumberF000;
            colItemQty.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            colTCurAmt.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            colActualQty.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            colActualAmt.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            colPoQty.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            colPoReceivedQty.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            colPoOutstandingQty.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            //
            colPoQty.SummaryItem.DisplayFormat = colUnFilledQty.SummaryItem.DisplayFormat;
            // The quantity, received and outstanding totals copy their display format from the
            // unfilled-quantity column's summary, so all these totals look the same. The group
            // summaries at indexes 0, 1 and 2 get the same format, so gvPoItem must have at least
            // three group summary items, or the indexer throws.
            colPoReceivedQty.SummaryItem.DisplayFormat = colUnFilledQty.SummaryItem.DisplayFormat;
            colPoOutstandingQty.SummaryItem.DisplayFormat = colUnFilledQty.SummaryItem.DisplayFormat;
            ((DevExpress.XtraGrid.GridSummaryItemCollection)gvPoItem.GroupSummary)[0].DisplayFormat = colUnFilledQty.SummaryItem.DisplayFormat;
            ((DevExpress.XtraGrid.GridSummaryItemCollection)gvPoItem.GroupSummary)[1].DisplayFormat = colUnFilledQty.SummaryItem.DisplayFormat;
            ((DevExpress.XtraGrid.GridSummaryItemCollection)gvPoItem.GroupSummary)[2].DisplayFormat = colUnFilledQty.SummaryItem.DisplayFormat;
        
            //
            HelpProvider1.HelpNamespace = FrmMain.pszHelpFile;
            //
            this.BindingContext[dvRcObj, ""].PositionChanged += new System.EventHandler(ItemListingBindingContext);
		}


		/// <summary>
		/// The standard dispose pattern: managed resources are released only when disposing is
		/// true, that is, on an explicit Dispose call and not during finalization.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
           // When disposing is false, the streams and container are left alone and only the base
           // class cleanup runs.
           if (disposing)
			{   		
                // Each stream is checked for null before Dispose, so the method does not throw if
                // a field was cleared; disposing a MemoryStream again later does not throw.
                if (this.pmsImage1 != null)
                    this.pmsImage1.Dispose();
                if (this.pmsImage2 != null)
                    this.pmsImage2.Dispose();
                if (this.pmsImage3 != null)
                    this.pmsImage3.Dispose();
                // Disposing the container also disposes every component that was added to it.
                if (components != null)
                    components.Dispose();
			}
			// The base class is always called last, whatever the value of disposing, so the form's
			// own handles are released after the fields above.
			base.Dispose(disposing);
		}
}
}
