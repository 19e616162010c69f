/*
 * Sets up a form derived from MDIForm. The constructor shows a splash window and raises its
 * progress value while the designer controls are built. It then applies settings shared through
 * FrmMain: the background colour, the help file and the numeric display formats. It also hooks the
 * binding position of dataView9, so pnOnClickRow always holds the current row index. The ODBC
 * commands, lists, tooltip and stream held as fields are all created when the form is constructed,
 * and Dispose releases the stream and component container before deferring to the base class.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Data.OleDb;

namespace LorveNia
{
    public partial class FrmPurchaseAdj : MDIForm
    {

        #region "Variable Declaration"

        /// <summary>
        /// Splash window owned by this form; the constructor creates and shows it and advances its
        /// progress, so it exists only after construction starts.
        /// </summary>
        FrmSplash poFrmSplash;

        /// <summary>
        /// Helper instance created with the form, so it is never null inside instance methods.
        /// </summary>
        GeneralPurpose pobjGeneralPurpose = new GeneralPurpose();

        /// <summary>
        /// Report object reference; it is not assigned here, so it stays null until some other code
        /// sets it.
        /// </summary>
        DevExpress.XtraReports.UI.XtraReport poRptMain;
        /// <summary>
        /// Generic command and ODBC reader slots start as null, so any use must first assign them.
        /// </summary>
        System.Data.Common.DbCommand obj;
        OdbcDataReader odr;

        /// <summary>
        /// Provider helper created eagerly with the form.
        /// </summary>
        DbProviderClass poDbProvider = new DbProviderClass();
        /// <summary>
        /// Each OdbcCommand below is built with the parameterless constructor, so it has no
        /// connection, text or parameters yet. A connection and command text must be set before it
        /// executes, or the call throws. Keeping one instance per purpose means setting up one
        /// query never disturbs another.
        /// </summary>
        OdbcCommand poDbCommand = new OdbcCommand();
        OdbcCommand poCheckDbCommand = new OdbcCommand();
        OdbcCommand poUnLockRecordDbCommand = new OdbcCommand();
        OdbcCommand poLockRecordDbCommand = new OdbcCommand();
        OdbcCommand poDeleteDbCommand = new OdbcCommand();
        OdbcCommand poDeleteAllDbCommand = new OdbcCommand();
        OdbcCommand poLoadLocationNoDbCommand = new OdbcCommand();
        OdbcCommand poLoadBatchNoDbCommand = new OdbcCommand();
        OdbcCommand poLoadUOMDbCommand = new OdbcCommand();
        OdbcCommand poLoadQuantityDbCommand = new OdbcCommand();
        OdbcCommand poLoadQuantityInStockDbCommand = new OdbcCommand();
        OdbcCommand poGetInventoryItemDescreptionCommand = new OdbcCommand();
       
        /// <summary>
        /// Commands for expiry date, minimum selling price and latest cost price follow the same
        /// rule: they are created empty and must be configured before use.
        /// </summary>
        OdbcCommand poLoadExpiryDateDbCommand = new OdbcCommand();
        OdbcCommand poLoadMinimumSellingPriceDbCommand = new OdbcCommand();
        OdbcCommand poLoadLatestCostPriceDbCommand = new OdbcCommand();
 
        /// <summary>
        /// Commands for item unit of measure, location and movement type lookups, each an
        /// independent empty instance.
        /// </summary>
        OdbcCommand poLoadInventoryItemUOMCommand = new OdbcCommand();
        OdbcCommand poLoadLocationCommand = new OdbcCommand();
        OdbcCommand poLoadMovementTypeCommand = new OdbcCommand();

        /// <summary>
        /// Commands for default supplier, business partner and default location lookups; the two
        /// default-location commands are separate objects and can hold different queries.
        /// </summary>
        OdbcCommand poLoadDefaultSupplierDbCommand = new OdbcCommand();
        OdbcCommand poLoadBusinessPartnerForPOAdjCommand = new OdbcCommand();
        OdbcCommand poLoadDefaultLocationDbCommand = new OdbcCommand();
        OdbcCommand poLoadDefaultLocationForPOAdjDbCommand = new OdbcCommand();
       
        /// <summary>
        /// Commands for the default reference and for the two description lookups.
        /// </summary>
        OdbcCommand poLoadDefaultRefDbCommand = new OdbcCommand();
        OdbcCommand poLoadDescriptionIncomingDbCommand = new OdbcCommand();

        /// <summary>
        /// Commands for description, tax rate, tax code and number lookups, created empty like the
        /// rest.
        /// </summary>
        OdbcCommand poLoadDescriptionDbCommand = new OdbcCommand();
        OdbcCommand poLoadTaxRateDbCommand = new OdbcCommand();
        OdbcCommand poLoadTaxCodeDbCommand = new OdbcCommand();
        OdbcCommand poLoadPONumberDbCommand = new OdbcCommand();

        /// <summary>
        /// Commands for unit price, discount percent, discount amount and amount lookups.
        /// </summary>
        OdbcCommand poLoadUnitPriceDbCommand = new OdbcCommand();
        OdbcCommand poLoadDiscountPercentDbCommand = new OdbcCommand();
        OdbcCommand poLoadDiscountAmountDbCommand = new OdbcCommand();
        OdbcCommand poLoadAmountDbCommand = new OdbcCommand();

        /// <summary>
        /// Last command field; like all the others it is disposed of by nothing in this class.
        /// </summary>
        OdbcCommand poLoadTaxPercentDbCommand = new OdbcCommand();

        /// <summary>
        /// These identifier strings have no initializer, so they are null, not empty, until
        /// assigned; a comparison with "" would be false at first.
        /// </summary>
        string pszTransactionID;
        string pszSubLedgerID;
        string pszModuleCode;
        string pszTableCode;
        string pszBranchCode;
        string pszDatabase;
        /// <summary>
        /// Colour field starts as the default Color value, which is not the form's BackColor set in
        /// the constructor.
        /// </summary>
        Color poBgColor;
        /// <summary>
        /// Starts false; it stays false until other code sets it.
        /// </summary>
        bool pbTabControl1SelectedIndexChanged = false;

        /// <summary>
        /// Data view and row view references start null.
        /// </summary>
        DataView poDataview;
        DataRowView poDataRowview;
        /// <summary>
        /// Status flags default to false because bool fields have no initializer.
        /// </summary>
        bool blnBinNumberStatus;
        bool blnSupplierStatus;
        bool blnCustomerStatus;
        bool blnSiteStatus;
        bool blnProjectStatus;

        /// <summary>
        /// Initialized to false explicitly, which is the same value the default would give.
        /// </summary>
        bool IsLoadingVoucher = false;
        bool blnbtndeleteStatus;


        /// <summary>
        /// Set in the constructor from Width and Height after InitializeComponent, so they hold the
        /// size after the designer settings are applied, before any later resize.
        /// </summary>
        int pnFormWidth;
        int pnFormHeight;

        /// <summary>
        /// Row index of the current item in dataView9, updated by dataView9_PositionChanged. It is
        /// 0 until the first position change and can be -1 when the bound list is empty.
        /// </summary>
        int pnOnClickRow;
        int pnOnClickColumn;

        /// <summary>
        /// Money and percent working values default to 0.0, so any sum built from them before
        /// assignment adds nothing.
        /// </summary>
        double pnAmountIncluded;
        double pnAmountExcluded;
        double pnDiscountPercent;
        double pnDiscountAmount;
        double pnTaxPersentAmount;
        double pnSurchargeAmount;

        /// <summary>
        /// Second pair of amount values, also starting at 0.0.
        /// </summary>
        double pnLastAmountIncluded;
        double pnLastAmountExcluded;

        /// <summary>
        /// Item detail strings default to null.
        /// </summary>
        string pszLocation;
        string pszBatch;
        string pszLot;
        string pszSupplierInvoiceNo;
        string pszItemCode;
        string pszUOM;
        /// <summary>
        /// Unlike the strings above, these two start as empty strings. String methods can be called
        /// on them without a null check.
        /// </summary>
        string pszRemark2 = "";
        string pszSupplierID = "";

        /// <summary>
        /// Dialog result field starts as DialogResult.None, the enum's zero value.
        /// </summary>
        private System.Windows.Forms.DialogResult result;

        /// <summary>
        /// Enum field starts at the enum's zero value until assigned.
        /// </summary>
        LorveNiaEnum.RefreshToolbarText enumRefreshToolbarText;

        /// <summary>
        /// All these ArrayLists are created with the form, so they are empty but never null. They
        /// are untyped, so any object can be added, and reads need a cast.
        /// </summary>
        ArrayList panel1_multiple_button_visible_list = new ArrayList();
        ArrayList panel2_multiple_button_visible_list = new ArrayList();
        ArrayList panel3_multiple_button_visible_list = new ArrayList();
        ArrayList poList04 = new ArrayList();
        ArrayList poList05 = new ArrayList();
        ArrayList poList06 = new ArrayList();
        ArrayList poList07 = new ArrayList();
        ArrayList poList08 = new ArrayList();
        ArrayList poList09 = new ArrayList();
        ArrayList poList10 = new ArrayList();
        ArrayList poList11 = new ArrayList();
        ArrayList poList12 = new ArrayList();
        ArrayList poList13 = new ArrayList();
        ArrayList poList14 = new ArrayList();
        ArrayList poList15 = new ArrayList();
        ArrayList poList16 = new ArrayList();
        ArrayList poList17 = new ArrayList();
        ArrayList poList18 = new ArrayList();
        ArrayList poList19 = new ArrayList();
        ArrayList poList20 = new ArrayList();
        ArrayList poList21 = new ArrayList();
        ArrayList poList22 = new ArrayList();
        ArrayList poList23 = new ArrayList();
        ArrayList poList24 = new ArrayList();
        ArrayList poList25 = new ArrayList();
        ArrayList poList26 = new ArrayList();
        ArrayList poList27 = new ArrayList();
        ArrayList poList28 = new ArrayList();
        ArrayList poList29 = new ArrayList();
        ArrayList poList30 = new ArrayList();
        ArrayList poList31 = new ArrayList();
        ArrayList poList32 = new ArrayList();
        ArrayList poList33 = new ArrayList();

        /// <summary>
        /// Tooltip component created with the form; it is not added to components, so the container
        /// does not dispose it.
        /// </summary>
        ToolTip poToolTip = new ToolTip();
        string pszDocumentClosing;
        /// <summary>
        /// In-memory stream owned by this form and released in Dispose. Writing to it after
        /// disposal throws ObjectDisposedException.
        /// </summary>
        MemoryStream print1 = new MemoryStream();

        /// <summary>
        /// Designer container. It has no initializer here, so it can be null, and Dispose checks
        /// for that before using it.
        /// </summary>
        private System.ComponentModel.Container components;

        /// <summary>
        /// Designer-created controls and bound data views follow. Their layout and bindings come
        /// from InitializeComponent, so any reference to them before that call finds null.
        /// </summary>
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private AccPanel accPanel1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private dsCommon dsCommon1;
        private System.Data.DataView dataView1;
        private System.Data.DataView dataView2;
        private System.Data.DataView dataView3;
        private System.Data.DataView dataView4;
        private dsInventory dsInventory1;
        private System.Data.DataView dataView5;
        private System.Data.DataView dataView6;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ListBox listBox1;
        private System.Data.DataView dataView7;
        private System.Data.DataView dataView8;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Data.DataView dataView9;
        private System.Data.DataView dataView10;
        private System.Data.DataView dataView11;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.TextBox textBox3;
        private System.Data.DataView dataView12;
        private dsAccount dsAccount1;
        /// <summary>
        /// Tab control holding the grid pages; each page hosts a GridControl paired with a
        /// GridView.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit9;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit TextQuantityBac;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraGrid.GridControl gridControl3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn30;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn31;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn32;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn33;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit TextAmount;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn34;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn35;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn36;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn37;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn38;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn39;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn40;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn41;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn42;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit10;
        /// <summary>
        /// Text editor that appears without a grid column beside it in this list.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit22;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn43;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit11;
        /// <summary>
        /// The last two data views declared for the form.
        /// </summary>
        private System.Data.DataView dataView13;
        private System.Data.DataView dataView14;
        #endregion

        /// <summary>
        /// Construction order matters. The splash is shown first so it is visible while
        /// InitializeComponent builds the controls. Every line that touches a control or data view
        /// must come after that call, because those fields are null before it.
        /// </summary>
        public FrmPurchaseAdj()
        {
            poFrmSplash = new FrmSplash();
            poFrmSplash.Show();
            // DoEvents processes pending window messages, so the splash paints before the blocking
            // initialization work starts.
            Application.DoEvents();
            // Progress is a static field on FrmSplash, and Refresh repaints the splash so the new
            // value shows at once.
            FrmSplash.piProgress = 5;
            poFrmSplash.Refresh();

            InitializeComponent();
            // InitializeItems and LoadLabel run once the designer-created controls exist.
            InitializeItems();
            LoadLabel();

            // Background colour comes from a static value on FrmMain, so every form reading it
            // shares the same setting.
            this.BackColor = FrmMain.pcSkillColor;
            pnFormWidth = this.Width;
            pnFormHeight = this.Height;

            // Second progress step, after the controls and labels are ready.
            FrmSplash.piProgress = 10;
            poFrmSplash.Refresh();

            // Points the HelpProvider at the shared help file, so controls set up with help
            // keywords open that file.
            helpProvider1.HelpNamespace = FrmMain.pszHelpFile;

            // Columns 3, 4, 22, 23 and 32 share one format string from FrmMain, and column 5 uses
            // a different one. DisplayFormat changes only the shown text; the bound values keep
            // their full precision.
            gridColumn3.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            gridColumn5.DisplayFormat.FormatString = FrmMain.pszNumberF000;
            gridColumn4.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            gridColumn22.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            gridColumn23.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            gridColumn32.DisplayFormat.FormatString = FrmMain.pszNumberF0;

            // BindingContext[dataView9] returns the binding manager for that view, and
            // PositionChanged fires whenever its current row moves. The view only exists after
            // InitializeComponent, so this subscription must stay after it. Only moves through
            // this form's binding manager for dataView9 raise it.
            this.BindingContext[dataView9].PositionChanged += new EventHandler(dataView9_PositionChanged);
        }

        /// <summary>
        /// Copies the manager's Position into pnOnClickRow. For example, moving to the third row
        /// stores 2, and an empty list gives -1.
        /// </summary>
        private void dataView9_PositionChanged(object sender, EventArgs e)
        {
            pnOnClickRow = this.BindingContext[dataView9].Position;
        }

        /// <summary>
        /// Standard dispose pattern. The disposing argument is true on an explicit Dispose and
        /// false on a finalizer call, so managed objects are released only in the first case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The stream is released before the container, and the container is disposed only
                // when the designer created it.
                print1.Dispose();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Always called, on both paths, so the base form can free its own window resources.
            base.Dispose(disposing);
        }
    }
}
