/*
 * Looks up one purchase order, shows its header, vendor address, detail lines and computed totals,
 * and cancels it. Load fills the lookup lists, binds controls and prepares the commands. btnFind
 * or a double-click in the history grid then calls LoadPurchaseOrder, which reads the header over
 * FrmMain.ConnectionStd and the lines over FrmMain.ConnectionDb, computes totals, and calls
 * BeginEdit only when no line has a positive quantity. Save and restore requests arrive through
 * BackColorChanged, which reads FrmMain.pToolBar and calls SaveRecord or RestoreRecord. SaveRecord
 * runs CancelOrder inside a transaction held in FrmMain.pTransaction, and HandleError rolls it
 * back. Resize and move handlers hide tabControl while the size changes and show it again
 * afterwards.
 */
using System;
using System.Data;
using System.Drawing;
using System.Data.Odbc;
using DevExpress.XtraReports.UI;
using System.Windows.Forms;
using System.Collections;
using DevExpress.XtraGrid.Repository;

namespace LorveNia
{
    /// <summary>
    /// Cancels one purchase order at a time. An order is found by number or by double-clicking the
    /// history grid. It can be cancelled only when no detail line has a positive value in the
    /// checked quantity column.
    /// </summary>
    public class FrmPurchaseCanPO : MDIForm
    {
        /// <summary>
        /// Created and shown in the constructor, advanced through FrmSplash.piProgress and Refresh
        /// during construction and Load, and disposed as the last visible step of Load.
        /// </summary>
        private FrmSplash splash;
        /// <summary>
        /// Used twice in Load, both times on FrmMain.ConnectionDb. It first reads the rows that
        /// fill tableList, then gets new command text and fills the tax table.
        /// </summary>
        private System.Data.Common.DbCommand cmdLookup;
        /// <summary>
        /// Reads the detail lines of one order by its number. PrepareCommands picks its text from
        /// FrmMain.piDatabase, and LoadPurchaseOrder sets the number parameter before each read.
        /// </summary>
        private System.Data.Common.DbCommand cmdDetail;
        /// <summary>
        /// Reads the history rows between two dates. Its parameters are declared in
        /// PrepareCommands, and LoadHistory sets both dates before every query.
        /// </summary>
        private System.Data.Common.DbCommand cmdHistory;
        /// <summary>
        /// Set to DisableAll in Load and not reassigned anywhere else, so every
        /// RefreshToolbar(toolbarState) call returns the toolbar to that idle state.
        /// </summary>
        private LorveNiaEnum.RefreshToolbarText toolbarState;
        /// <summary>
        /// Captured near the end of Load. BackColorChanged assigns it back to the form once a
        /// toolbar signal has been handled.
        /// </summary>
        private System.Drawing.Color formBackColor;
        private System.Drawing.Color checkBackColor;
        /// <summary>
        /// Wraps dsInventory1.PurchaseDetail and is the data source of both gridDetail and
        /// gridSecond. Row values rewritten by CalculateTotals therefore appear in both grids.
        /// </summary>
        private System.Data.DataView detailView;
        private System.Data.DataRowView currentRow;
        /// <summary>
        /// Set by BeginEdit and cleared after a successful save. While it is true, CalculateTotals
        /// writes the computed tax and adjustment back into the detail rows, and the order and
        /// header tabs keep only Save and Restore enabled.
        /// </summary>
        private bool isEditing;
        private bool isAdding;
        /// <summary>
        /// Flips on each BackColorChanged event, so the handler acts on every second event only.
        /// </summary>
        private bool isToolbarPending;
        /// <summary>
        /// Set at the start of SaveRecord and cleared by HandleError. It decides whether
        /// CancelOrder runs the command, whether SaveRecord commits, and whether the screen is
        /// cleared afterwards.
        /// </summary>
        private bool isSaveOk;
        /// <summary>
        /// Cleared by BeginEdit. ShowVendorAddress saves it and restores it around the address
        /// refill.
        /// </summary>
        private bool isChanging;
        /// <summary>
        /// The form's size right after InitializeComponent and LoadLabel. It is passed to the
        /// GeneralPurpose size and form-state helpers as the baseline size.
        /// </summary>
        private int formHeight;
        private int formWidth;
        /// <summary>
        /// Written by CalculateTotals. It first holds the sum of the line amounts and is then
        /// replaced by the rounded grand total shown in txtSummary4.
        /// </summary>
        private double totalAmount;
        /// <summary>
        /// Sum of the line taxes, computed or read in CalculateTotals, and shown in txtSummary1.
        /// </summary>
        private double taxTotal;
        /// <summary>
        /// Sum of the line adjustments, or the single order-level value when chkOnTotal is checked,
        /// plus the extra charge. It is shown in txtSummary3.
        /// </summary>
        private double adjustTotal;
        private double documentRate;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageOrder;
        private System.Windows.Forms.TabPage tabPageHeader;
        private AccPanel panelOrder;
        private System.Windows.Forms.Label lblPoNo;
        private System.Windows.Forms.Label lblDate1;
        private System.Windows.Forms.Label lblDate3;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.CheckBox checkBox1;
        private dsCommon dsCommon1;
        /// <summary>
        /// Wraps dsInventory1.Purchase, which holds the header row of the loaded order. Most header
        /// controls are data-bound to it, and its binding Position selects the row whose record id
        /// SaveRecord cancels.
        /// </summary>
        private System.Data.DataView purchaseView;
        /// <summary>
        /// Wraps dsCommon1.Vendor, which Load fills. LoadPurchaseOrder moves its binding position
        /// to the order's vendor, and txtHeader1, bound to this view, follows that position.
        /// </summary>
        private System.Data.DataView vendorView;
        private System.Data.DataView miscView1;
        private System.Data.DataView miscView2;
        private dsInventory dsInventory1;
        private System.Data.DataView taxView;
        private System.Windows.Forms.CheckBox chkOnTotal;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox grpDelivery;
        private System.Windows.Forms.TextBox txtHeader1;
        private System.Windows.Forms.TextBox txtHeader2;
        private System.Windows.Forms.TextBox txtHeader3;
        private System.Windows.Forms.TextBox txtHeader4;
        private System.Windows.Forms.TextBox txtHeader5;
        private System.Windows.Forms.TextBox txtHeader6;
        private System.Windows.Forms.TextBox txtHeader7;
        private System.Windows.Forms.ComboBox cboHeader1;
        private System.Windows.Forms.ComboBox cboHeader2;
        private System.Windows.Forms.ComboBox cboHeader3;
        private System.Windows.Forms.TextBox txtDelivery1;
        private System.Windows.Forms.TextBox txtDelivery2;
        private System.Windows.Forms.TextBox txtDelivery3;
        private System.Windows.Forms.TextBox txtDelivery4;
        private System.Windows.Forms.TextBox txtDelivery5;
        private System.Windows.Forms.TextBox txtDelivery6;
        private System.Windows.Forms.TextBox txtDelivery7;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox txtOther1;
        private System.Windows.Forms.TextBox txtOther2;
        private System.Windows.Forms.ComboBox cboOther1;
        private System.Windows.Forms.ComboBox cboOther2;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label lblHeader1;
        private System.Windows.Forms.Label lblHeader2;
        private System.Windows.Forms.Label lblHeader3;
        private System.Windows.Forms.Label lblHeader4;
        private System.Windows.Forms.Label lblHeader5;
        private System.Windows.Forms.Label lblHeader6;
        private System.Windows.Forms.Label lblHeader7;
        private System.Windows.Forms.Label lblHeader8;
        private System.Windows.Forms.Label lblHeader9;
        private System.Windows.Forms.Label lblHeader10;
        private System.Windows.Forms.Label lblOther1;
        private System.Windows.Forms.Label lblOther2;
        private System.Windows.Forms.Label lblOther3;
        private System.Windows.Forms.Label lblOther4;
        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.DateTimePicker dtpDate1;
        private System.Windows.Forms.DateTimePicker dtpDate3;
        private System.Windows.Forms.Label lblHeader11;
        private System.Windows.Forms.ComboBox cboHeader4;
        private System.Windows.Forms.TextBox txtHeader8;
        private System.Windows.Forms.CheckBox chkHeader;
        private System.Windows.Forms.Label lblDelivery;
        private System.Windows.Forms.ComboBox cboDelivery;
        private System.Windows.Forms.ListBox lstAddress;
        private System.Data.DataView inventoryView;
        private System.Data.DataView vendorView2;
        private dsInventoryR dsInventoryR1;
        private System.Data.DataView historyViewR;
        private System.Windows.Forms.TextBox txtSummary4;
        private System.Windows.Forms.TextBox txtSummary3;
        private System.Windows.Forms.TextBox txtSummary2;
        private System.Windows.Forms.TextBox txtSummary1;
        private System.Windows.Forms.Label lblSummary4;
        private System.Windows.Forms.Label lblSummary2;
        private System.Windows.Forms.Label lblSummary1;
        private System.Windows.Forms.Label lblSummary3;
        private DevExpress.XtraTab.XtraTabControl tabDetail;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraGrid.GridControl gridDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView viewDetail;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail01;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail02;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail03;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail04;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail05;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail06;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail07;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail08;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail09;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail10;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail11;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail12;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail13;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail14;
        private DevExpress.XtraTab.XtraTabPage tabPageSecond;
        private DevExpress.XtraGrid.GridControl gridSecond;
        private DevExpress.XtraGrid.Views.Grid.GridView viewSecond;
        private DevExpress.XtraGrid.Columns.GridColumn colSecond01;
        private DevExpress.XtraGrid.Columns.GridColumn colSecond02;
        private DevExpress.XtraGrid.Columns.GridColumn colSecond03;
        private DevExpress.XtraGrid.Columns.GridColumn colSecond04;
        private DevExpress.XtraGrid.Columns.GridColumn colSecond05;
        private DevExpress.XtraGrid.Columns.GridColumn colSecond06;
        private DevExpress.XtraGrid.Columns.GridColumn colSecond07;
        private DevExpress.XtraGrid.Columns.GridColumn colSecond08;
        private DevExpress.XtraGrid.Columns.GridColumn colSecond09;
        private DevExpress.XtraGrid.Columns.GridColumn colSecond10;
        private DevExpress.XtraGrid.Columns.GridColumn colSecond11;
        private DevExpress.XtraGrid.Columns.GridColumn colSecond12;
        private DevExpress.XtraGrid.Columns.GridColumn colSecond13;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail15;
        private bk lookupDelivery;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl3;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail16;
        private DevExpress.XtraGrid.Columns.GridColumn colSecond15;
        private System.Windows.Forms.Label lblDate2;
        private System.Windows.Forms.DateTimePicker dtpDate2;
        private System.Windows.Forms.TextBox txtDelivery8;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail17;
        private DevExpress.XtraGrid.Columns.GridColumn colSecond14;
        private System.Windows.Forms.TabPage tabPageHistory;
        private DevExpress.XtraEditors.SplitContainerControl splitHistory;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Button btnRefresh;
        private DevExpress.XtraGrid.GridControl gridHistory;
        private DevExpress.XtraGrid.Views.Grid.GridView viewHistory;
        private DevExpress.XtraGrid.Columns.GridColumn colHistory01;
        private DevExpress.XtraGrid.Columns.GridColumn colHistory02;
        private DevExpress.XtraGrid.Columns.GridColumn colHistory03;
        private DevExpress.XtraGrid.Columns.GridColumn colHistory04;
        private DevExpress.XtraGrid.Columns.GridColumn colHistory05;
        private DevExpress.XtraGrid.Columns.GridColumn colHistory06;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lookupHistory1;
        private DevExpress.XtraGrid.Columns.GridColumn colHistory07;
        private DevExpress.XtraGrid.Columns.GridColumn colHistory08;
        private DevExpress.XtraGrid.Columns.GridColumn colHistory09;
        private DevExpress.XtraGrid.Columns.GridColumn colHistory10;
        private DevExpress.XtraGrid.Columns.GridColumn colHistory11;
        private DevExpress.XtraGrid.Columns.GridColumn colHistory12;
        private DevExpress.XtraGrid.Columns.GridColumn colHistory13;
        private DevExpress.XtraGrid.Columns.GridColumn colHistory14;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lookupHistory3;
        private DevExpress.XtraGrid.Columns.GridColumn colHistory15;
        private DevExpress.XtraGrid.Columns.GridColumn colHistory16;
        /// <summary>
        /// Wraps dsInventoryR1.PurchaseDetail, which LoadHistory fills. gridHistory shows it, and
        /// ShowRecordCount counts it while the history tab is selected.
        /// </summary>
        private System.Data.DataView historyView;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lookupHistory2;
        private DevExpress.XtraGrid.Columns.GridColumn colHistory17;
        private DevExpress.XtraGrid.Columns.GridColumn colHistory18;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lookupHistory4;
        private DevExpress.XtraGrid.Columns.GridColumn colHistory19;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lookupHistory5;
        private System.Windows.Forms.DateTimePicker dtpHeader;
        private System.Windows.Forms.Label lblHeader13;
        private System.Windows.Forms.Label lblHeader12;
        private System.Windows.Forms.DateTimePicker dtpOther;
        private System.Windows.Forms.Label lblOther6;
        private System.Windows.Forms.Label lblOther5;
        private System.Windows.Forms.ComboBox cboOther3;
        private System.Windows.Forms.ComboBox cboHeader5;
        private System.Windows.Forms.TextBox txtPoNo;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lookupDetail;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lookupSecond;
        private System.Windows.Forms.Button btnFind;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit memoDetail;
        /// <summary>
        /// True only while the Escape handler moves focus back to the order number box. BeginEdit
        /// checks it so that focus move does not start an edit.
        /// </summary>
        private bool isEscaping;
        /// <summary>
        /// Written by ShowTabsDelayed on the worker thread and cleared by Move and Activated. While
        /// it is true after Load, SizeChanged returns early; while it is true and the form is
        /// maximized, Move returns early.
        /// </summary>
        private bool isResizing;
        /// <summary>
        /// Cleared each time BackColorChanged handles a toolbar signal, before a save or restore
        /// runs.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider = new System.Windows.Forms.ErrorProvider();
        /// <summary>
        /// Supplies the three DbCommand objects created in Load and adds parameters to two of them
        /// in PrepareCommands.
        /// </summary>
        private DbProviderClass dbProvider = new DbProviderClass();
        /// <summary>
        /// Runs the cancellation on FrmMain.ConnectionStd. Its text and five parameters are set
        /// once in PrepareCommands, and CancelOrder fills four of them for each save.
        /// </summary>
        private System.Data.Odbc.OdbcCommand cmdCancel = new System.Data.Odbc.OdbcCommand();
        /// <summary>
        /// Reads the header row of one order on FrmMain.ConnectionStd. Its single parameter
        /// receives the order number in LoadPurchaseOrder.
        /// </summary>
        private System.Data.Odbc.OdbcCommand cmdPurchase = new System.Data.Odbc.OdbcCommand();
        private System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();
        private GeneralPurpose generalPurpose = new GeneralPurpose();
        /// <summary>
        /// Stays true until Load finishes and is set again on Closing. SizeChanged reads it to
        /// decide whether a pending resize may be skipped.
        /// </summary>
        private bool isInitializing = true;
        /// <summary>
        /// Starts at 1. A zero rate read from an order is also forced to 1, but a failed read
        /// leaves the previous order's value in place.
        /// </summary>
        private double exchangeRate = 1D;
        /// <summary>
        /// These lists are filled in Load by FrmMain.SetComboBoxData or
        /// GeneralPurpose.SetComboBoxData, or copied from another list. Each list that backs a
        /// combo or lookup is filled before it is bound.
        /// </summary>
        private System.Collections.ArrayList listData01 = new System.Collections.ArrayList();
        private System.Collections.ArrayList listData02 = new System.Collections.ArrayList();
        private System.Collections.ArrayList listData03 = new System.Collections.ArrayList();
        private System.Collections.ArrayList listData04 = new System.Collections.ArrayList();
        /// <summary>
        /// Replaced in Load by a shallow copy of FrmMain.parlAllocation. It is the list behind
        /// cboHeader2.
        /// </summary>
        private System.Collections.ArrayList allocationList = new System.Collections.ArrayList();
        private System.Collections.ArrayList listData06 = new System.Collections.ArrayList();
        private System.Collections.ArrayList listData07 = new System.Collections.ArrayList();
        private System.Collections.ArrayList listData08 = new System.Collections.ArrayList();
        /// <summary>
        /// Holds one AccTable per row that Load reads through cmdLookup. It is the list behind
        /// cboOther2.
        /// </summary>
        private System.Collections.ArrayList tableList = new System.Collections.ArrayList();
        private System.Collections.ArrayList listData10 = new System.Collections.ArrayList();
        private System.Collections.ArrayList listData11 = new System.Collections.ArrayList();
        private System.Collections.ArrayList listData12 = new System.Collections.ArrayList();
        private System.Collections.ArrayList listData13 = new System.Collections.ArrayList();
        private System.Collections.ArrayList listData14 = new System.Collections.ArrayList();
        private System.Collections.ArrayList listData15 = new System.Collections.ArrayList();
        private System.Collections.ArrayList listData16 = new System.Collections.ArrayList();
        private System.Collections.ArrayList listData17 = new System.Collections.ArrayList();
        private System.Collections.ArrayList listData18 = new System.Collections.ArrayList();
        private System.Collections.ArrayList listData19 = new System.Collections.ArrayList();
        private System.Collections.ArrayList listData20 = new System.Collections.ArrayList();
        private System.Collections.ArrayList listData21 = new System.Collections.ArrayList();
        private System.Collections.ArrayList listData22 = new System.Collections.ArrayList();

        public FrmPurchaseCanPO()
        {
            // The splash is shown before InitializeComponent, and DoEvents lets it paint while the
            // form builds. Load disposes it at 100 percent.
            splash = new FrmSplash();
            splash.Show();
            System.Windows.Forms.Application.DoEvents();
            FrmSplash.piProgress = 5;
            splash.Refresh();
            InitializeComponent();
            // LoadLabel writes captions into controls that InitializeComponent creates, so it must
            // run after it.
            LoadLabel();
            BackColor = FrmMain.pcSkillColor;
            // Recorded after InitializeComponent and LoadLabel, before Load applies any saved form
            // state.
            formWidth = Width;
            formHeight = Height;
            FrmSplash.piProgress = 10;
            splash.Refresh();
            // Gives the HelpProvider its help file. The form's keyword and topic navigator are set
            // in InitializeComponent and set again in Load.
            helpProvider.HelpNamespace = FrmMain.pszHelpFile;
            // These run after InitializeComponent, so they override any designer format strings
            // (colDetail05 has one) with the application-wide number formats.
            colDetail03.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            colDetail05.DisplayFormat.FormatString = FrmMain.pszNumberF000;
            colDetail04.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            colSecond08.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            colSecond09.DisplayFormat.FormatString = FrmMain.pszNumberF0;
        }

        /// <summary>
        /// Command keys reach this method before the focused control handles them, so Escape is
        /// caught wherever focus is on the order tab.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // Escape only moves focus on the first tab. The key is always passed on to the base
            // class afterwards.
            if (keyData == System.Windows.Forms.Keys.Escape)
            {
                if (tabControl.SelectedIndex == 0)
                {
                    isEscaping = true;
                    txtPoNo.Select();
                    isEscaping = false;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds three tabs. The order tab has the number, dates, flags, address list, two grids
        /// over detailView and four summary boxes. The header tab has controls bound to
        /// purchaseView and vendorView. The history tab has a date range and gridHistory over
        /// historyView. viewDetail is set non-editable and read-only, and both detail views sort
        /// ascending on the same field. The form's event handlers are attached near the end, and
        /// SizeChanged is left for Load to attach.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPurchaseCanPO));
            this.inventoryView = new System.Data.DataView();
            this.dsInventory1 = new dsInventory();
            this.detailView = new System.Data.DataView();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageOrder = new System.Windows.Forms.TabPage();
            this.panelOrder = new AccPanel();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.btnFind = new System.Windows.Forms.Button();
            this.txtPoNo = new System.Windows.Forms.TextBox();
            this.lblDate2 = new System.Windows.Forms.Label();
            this.dtpDate2 = new System.Windows.Forms.DateTimePicker();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.purchaseView = new System.Data.DataView();
            this.chkOnTotal = new System.Windows.Forms.CheckBox();
            this.lstAddress = new System.Windows.Forms.ListBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblPoNo = new System.Windows.Forms.Label();
            this.dtpDate1 = new System.Windows.Forms.DateTimePicker();
            this.lblDate3 = new System.Windows.Forms.Label();
            this.lblDate1 = new System.Windows.Forms.Label();
            this.dtpDate3 = new System.Windows.Forms.DateTimePicker();
            this.splitContainerControl3 = new DevExpress.XtraEditors.SplitContainerControl();
            this.tabDetail = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.gridDetail = new DevExpress.XtraGrid.GridControl();
            this.viewDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDetail01 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDetail02 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDetail03 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDetail04 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDetail05 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDetail06 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDetail07 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDetail08 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDetail09 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lookupDetail = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colDetail10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDetail11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDetail12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDetail13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDetail14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDetail15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.memoDetail = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.colDetail16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDetail17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tabPageSecond = new DevExpress.XtraTab.XtraTabPage();
            this.gridSecond = new DevExpress.XtraGrid.GridControl();
            this.viewSecond = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSecond01 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSecond02 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSecond03 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSecond04 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lookupSecond = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colSecond05 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSecond06 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSecond07 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSecond08 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSecond09 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSecond10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSecond11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSecond12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSecond13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSecond14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSecond15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblSummary1 = new System.Windows.Forms.Label();
            this.txtSummary4 = new System.Windows.Forms.TextBox();
            this.lblSummary3 = new System.Windows.Forms.Label();
            this.txtSummary3 = new System.Windows.Forms.TextBox();
            this.lblSummary2 = new System.Windows.Forms.Label();
            this.txtSummary2 = new System.Windows.Forms.TextBox();
            this.lblSummary4 = new System.Windows.Forms.Label();
            this.txtSummary1 = new System.Windows.Forms.TextBox();
            this.tabPageHeader = new System.Windows.Forms.TabPage();
            this.lblRemark = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cboOther3 = new System.Windows.Forms.ComboBox();
            this.dtpOther = new System.Windows.Forms.DateTimePicker();
            this.lblOther6 = new System.Windows.Forms.Label();
            this.lblOther5 = new System.Windows.Forms.Label();
            this.lblOther4 = new System.Windows.Forms.Label();
            this.lblOther3 = new System.Windows.Forms.Label();
            this.lblOther2 = new System.Windows.Forms.Label();
            this.lblOther1 = new System.Windows.Forms.Label();
            this.cboOther2 = new System.Windows.Forms.ComboBox();
            this.cboOther1 = new System.Windows.Forms.ComboBox();
            this.txtOther2 = new System.Windows.Forms.TextBox();
            this.txtOther1 = new System.Windows.Forms.TextBox();
            this.grpDelivery = new System.Windows.Forms.GroupBox();
            this.txtDelivery8 = new System.Windows.Forms.TextBox();
            this.lookupDelivery = new bk();
            this.lblDelivery = new System.Windows.Forms.Label();
            this.cboDelivery = new System.Windows.Forms.ComboBox();
            this.txtDelivery7 = new System.Windows.Forms.TextBox();
            this.txtDelivery6 = new System.Windows.Forms.TextBox();
            this.txtDelivery5 = new System.Windows.Forms.TextBox();
            this.txtDelivery4 = new System.Windows.Forms.TextBox();
            this.txtDelivery3 = new System.Windows.Forms.TextBox();
            this.txtDelivery2 = new System.Windows.Forms.TextBox();
            this.txtDelivery1 = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cboHeader5 = new System.Windows.Forms.ComboBox();
            this.dtpHeader = new System.Windows.Forms.DateTimePicker();
            this.lblHeader13 = new System.Windows.Forms.Label();
            this.lblHeader12 = new System.Windows.Forms.Label();
            this.chkHeader = new System.Windows.Forms.CheckBox();
            this.txtHeader8 = new System.Windows.Forms.TextBox();
            this.cboHeader4 = new System.Windows.Forms.ComboBox();
            this.lblHeader11 = new System.Windows.Forms.Label();
            this.lblHeader10 = new System.Windows.Forms.Label();
            this.lblHeader9 = new System.Windows.Forms.Label();
            this.lblHeader8 = new System.Windows.Forms.Label();
            this.lblHeader7 = new System.Windows.Forms.Label();
            this.lblHeader6 = new System.Windows.Forms.Label();
            this.lblHeader5 = new System.Windows.Forms.Label();
            this.lblHeader4 = new System.Windows.Forms.Label();
            this.lblHeader3 = new System.Windows.Forms.Label();
            this.lblHeader2 = new System.Windows.Forms.Label();
            this.lblHeader1 = new System.Windows.Forms.Label();
            this.cboHeader3 = new System.Windows.Forms.ComboBox();
            this.cboHeader2 = new System.Windows.Forms.ComboBox();
            this.cboHeader1 = new System.Windows.Forms.ComboBox();
            this.txtHeader7 = new System.Windows.Forms.TextBox();
            this.txtHeader6 = new System.Windows.Forms.TextBox();
            this.txtHeader5 = new System.Windows.Forms.TextBox();
            this.txtHeader4 = new System.Windows.Forms.TextBox();
            this.txtHeader3 = new System.Windows.Forms.TextBox();
            this.txtHeader2 = new System.Windows.Forms.TextBox();
            this.txtHeader1 = new System.Windows.Forms.TextBox();
            this.vendorView = new System.Data.DataView();
            this.dsCommon1 = new dsCommon();
            this.tabPageHistory = new System.Windows.Forms.TabPage();
            this.splitHistory = new DevExpress.XtraEditors.SplitContainerControl();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.lblFrom = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.gridHistory = new DevExpress.XtraGrid.GridControl();
            this.historyView = new System.Data.DataView();
            this.dsInventoryR1 = new dsInventoryR();
            this.viewHistory = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colHistory01 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHistory02 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHistory03 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHistory04 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHistory05 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHistory06 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lookupHistory1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colHistory07 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHistory08 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHistory09 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lookupHistory2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colHistory10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHistory11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHistory12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHistory13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHistory14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lookupHistory3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colHistory15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHistory16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHistory17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHistory18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lookupHistory4 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colHistory19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lookupHistory5 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.miscView1 = new System.Data.DataView();
            this.miscView2 = new System.Data.DataView();
            this.taxView = new System.Data.DataView();
            this.vendorView2 = new System.Data.DataView();
            this.historyViewR = new System.Data.DataView();
            ((System.ComponentModel.ISupportInitialize)this.inventoryView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dsInventory1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.detailView).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPageOrder.SuspendLayout();
            this.panelOrder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.splitContainerControl2).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.purchaseView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.splitContainerControl3).BeginInit();
            this.splitContainerControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.tabDetail).BeginInit();
            this.tabDetail.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.gridDetail).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.viewDetail).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.lookupDetail).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.memoDetail).BeginInit();
            this.tabPageSecond.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.gridSecond).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.viewSecond).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.lookupSecond).BeginInit();
            this.tabPageHeader.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.grpDelivery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.lookupDelivery.Properties).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.vendorView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dsCommon1).BeginInit();
            this.tabPageHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.splitHistory).BeginInit();
            this.splitHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.gridHistory).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.historyView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dsInventoryR1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.viewHistory).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.lookupHistory1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.lookupHistory2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.lookupHistory3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.lookupHistory4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.lookupHistory5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.miscView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.miscView2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.taxView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.vendorView2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.historyViewR).BeginInit();
            this.SuspendLayout();
            // 
            // inventoryView
            // 
            this.inventoryView.AllowDelete = false;
            this.inventoryView.AllowEdit = false;
            this.inventoryView.Sort = bv.axad(4542);
            this.inventoryView.Table = this.dsInventory1.InventoryR;
            // 
            // dsInventory1
            // 
            this.dsInventory1.DataSetName = bv.axad(18140);
            this.dsInventory1.Locale = new System.Globalization.CultureInfo(bv.axad(5037));
            this.dsInventory1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // detailView
            // 
            this.detailView.Table = this.dsInventory1.PurchaseDetail;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageOrder);
            this.tabControl.Controls.Add(this.tabPageHeader);
            this.tabControl.Controls.Add(this.tabPageHistory);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = bv.axad(16696);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(699, 471);
            this.tabControl.TabIndex = 0;
            this.tabControl.TabStop = false;
            this.tabControl.Click += new System.EventHandler(this.tabControl_Click);
            // 
            // tabPageOrder
            // 
            this.tabPageOrder.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabPageOrder.Controls.Add(this.panelOrder);
            this.tabPageOrder.Location = new System.Drawing.Point(4, 27);
            this.tabPageOrder.Name = bv.axad(16692);
            this.tabPageOrder.Size = new System.Drawing.Size(691, 440);
            this.tabPageOrder.TabIndex = 0;
            this.tabPageOrder.Text = bv.axad(16692);
            // 
            // panelOrder
            // 
            this.panelOrder.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelOrder.Controls.Add(this.splitContainerControl2);
            this.panelOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelOrder.Location = new System.Drawing.Point(0, 0);
            this.panelOrder.Name = bv.axad(4140);
            this.panelOrder.Size = new System.Drawing.Size(691, 440);
            this.panelOrder.TabIndex = 0;
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.splitContainerControl2.Appearance.Options.UseBackColor = true;
            this.splitContainerControl2.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.Horizontal = false;
            this.splitContainerControl2.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl2.Name = bv.axad(18710);
            this.splitContainerControl2.Panel1.Controls.Add(this.btnFind);
            this.splitContainerControl2.Panel1.Controls.Add(this.txtPoNo);
            this.splitContainerControl2.Panel1.Controls.Add(this.lblDate2);
            this.splitContainerControl2.Panel1.Controls.Add(this.dtpDate2);
            this.splitContainerControl2.Panel1.Controls.Add(this.checkBox1);
            this.splitContainerControl2.Panel1.Controls.Add(this.chkOnTotal);
            this.splitContainerControl2.Panel1.Controls.Add(this.lstAddress);
            this.splitContainerControl2.Panel1.Controls.Add(this.lblAddress);
            this.splitContainerControl2.Panel1.Controls.Add(this.lblPoNo);
            this.splitContainerControl2.Panel1.Controls.Add(this.dtpDate1);
            this.splitContainerControl2.Panel1.Controls.Add(this.lblDate3);
            this.splitContainerControl2.Panel1.Controls.Add(this.lblDate1);
            this.splitContainerControl2.Panel1.Controls.Add(this.dtpDate3);
            this.splitContainerControl2.Panel1.Text = bv.axad(16852);
            this.splitContainerControl2.Panel2.Controls.Add(this.splitContainerControl3);
            this.splitContainerControl2.Panel2.Text = bv.axad(16847);
            this.splitContainerControl2.Size = new System.Drawing.Size(691, 440);
            this.splitContainerControl2.SplitterPosition = 128;
            this.splitContainerControl2.TabIndex = 62;
            this.splitContainerControl2.Text = bv.axad(18710);
            // 
            // btnFind
            // 
            this.btnFind.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFind.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnFind.Image = (System.Drawing.Image)resources.GetObject(bv.axad(35986));
            this.btnFind.Location = new System.Drawing.Point(256, 6);
            this.btnFind.MaximumSize = new System.Drawing.Size(29, 24);
            this.btnFind.Name = bv.axad(35980);
            this.btnFind.Size = new System.Drawing.Size(29, 24);
            this.btnFind.TabIndex = 118;
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // txtPoNo
            // 
            this.txtPoNo.Location = new System.Drawing.Point(122, 5);
            this.txtPoNo.Name = bv.axad(4151);
            this.txtPoNo.Size = new System.Drawing.Size(128, 26);
            this.txtPoNo.TabIndex = 0;
            // 
            // lblDate2
            // 
            this.lblDate2.Location = new System.Drawing.Point(3, 68);
            this.lblDate2.Name = bv.axad(59895);
            this.lblDate2.Size = new System.Drawing.Size(115, 20);
            this.lblDate2.TabIndex = 116;
            this.lblDate2.Text = bv.axad(59895);
            this.lblDate2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpDate2
            // 
            this.dtpDate2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDate2.Location = new System.Drawing.Point(122, 67);
            this.dtpDate2.Name = bv.axad(18899);
            this.dtpDate2.Size = new System.Drawing.Size(128, 26);
            this.dtpDate2.TabIndex = 3;
            this.dtpDate2.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            // 
            // checkBox1
            // 
            this.checkBox1.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(16788), this.purchaseView, bv.axad(16780), true));
            this.checkBox1.Location = new System.Drawing.Point(265, 101);
            this.checkBox1.Name = bv.axad(16825);
            this.checkBox1.Size = new System.Drawing.Size(134, 20);
            this.checkBox1.TabIndex = 5;
            this.checkBox1.TabStop = false;
            this.checkBox1.Text = bv.axad(16825);
            // 
            // purchaseView
            // 
            this.purchaseView.Table = this.dsInventory1.Purchase;
            // 
            // chkOnTotal
            // 
            this.chkOnTotal.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(16788), this.purchaseView, bv.axad(16814), true));
            this.chkOnTotal.Location = new System.Drawing.Point(406, 101);
            this.chkOnTotal.Name = bv.axad(16805);
            this.chkOnTotal.Size = new System.Drawing.Size(149, 20);
            this.chkOnTotal.TabIndex = 6;
            this.chkOnTotal.TabStop = false;
            this.chkOnTotal.Text = bv.axad(16805);
            // 
            // lstAddress
            // 
            this.lstAddress.Font = new System.Drawing.Font(bv.axad(4318), 8F);
            this.lstAddress.ItemHeight = 16;
            this.lstAddress.Location = new System.Drawing.Point(420, 7);
            this.lstAddress.Name = bv.axad(32835);
            this.lstAddress.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.lstAddress.Size = new System.Drawing.Size(266, 84);
            this.lstAddress.TabIndex = 13;
            this.lstAddress.TabStop = false;
            this.lstAddress.UseTabStops = false;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(294, 9);
            this.lblAddress.Name = bv.axad(32888);
            this.lblAddress.Size = new System.Drawing.Size(122, 20);
            this.lblAddress.TabIndex = 7;
            this.lblAddress.Text = bv.axad(32888);
            this.lblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPoNo
            // 
            this.lblPoNo.Location = new System.Drawing.Point(3, 9);
            this.lblPoNo.Name = bv.axad(4156);
            this.lblPoNo.Size = new System.Drawing.Size(115, 20);
            this.lblPoNo.TabIndex = 4;
            this.lblPoNo.Text = bv.axad(4156);
            this.lblPoNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpDate1
            // 
            this.dtpDate1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDate1.Location = new System.Drawing.Point(122, 38);
            this.dtpDate1.Name = bv.axad(4965);
            this.dtpDate1.Size = new System.Drawing.Size(128, 26);
            this.dtpDate1.TabIndex = 2;
            this.dtpDate1.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            // 
            // lblDate3
            // 
            this.lblDate3.Location = new System.Drawing.Point(3, 98);
            this.lblDate3.Name = bv.axad(16823);
            this.lblDate3.Size = new System.Drawing.Size(115, 20);
            this.lblDate3.TabIndex = 6;
            this.lblDate3.Text = bv.axad(16823);
            this.lblDate3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDate1
            // 
            this.lblDate1.Location = new System.Drawing.Point(3, 38);
            this.lblDate1.Name = bv.axad(4885);
            this.lblDate1.Size = new System.Drawing.Size(115, 20);
            this.lblDate1.TabIndex = 5;
            this.lblDate1.Text = bv.axad(4885);
            this.lblDate1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpDate3
            // 
            this.dtpDate3.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDate3.Location = new System.Drawing.Point(122, 96);
            this.dtpDate3.Name = bv.axad(4981);
            this.dtpDate3.Size = new System.Drawing.Size(128, 26);
            this.dtpDate3.TabIndex = 4;
            this.dtpDate3.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            // 
            // splitContainerControl3
            // 
            this.splitContainerControl3.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.splitContainerControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl3.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainerControl3.Horizontal = false;
            this.splitContainerControl3.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl3.Name = bv.axad(16685);
            this.splitContainerControl3.Panel1.Controls.Add(this.tabDetail);
            this.splitContainerControl3.Panel1.Text = bv.axad(16852);
            this.splitContainerControl3.Panel2.Controls.Add(this.lblSummary1);
            this.splitContainerControl3.Panel2.Controls.Add(this.txtSummary4);
            this.splitContainerControl3.Panel2.Controls.Add(this.lblSummary3);
            this.splitContainerControl3.Panel2.Controls.Add(this.txtSummary3);
            this.splitContainerControl3.Panel2.Controls.Add(this.lblSummary2);
            this.splitContainerControl3.Panel2.Controls.Add(this.txtSummary2);
            this.splitContainerControl3.Panel2.Controls.Add(this.lblSummary4);
            this.splitContainerControl3.Panel2.Controls.Add(this.txtSummary1);
            this.splitContainerControl3.Panel2.Text = bv.axad(16847);
            this.splitContainerControl3.Size = new System.Drawing.Size(691, 307);
            this.splitContainerControl3.SplitterPosition = 73;
            this.splitContainerControl3.TabIndex = 0;
            this.splitContainerControl3.Text = bv.axad(16685);
            // 
            // tabDetail
            // 
            this.tabDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDetail.Location = new System.Drawing.Point(0, 0);
            this.tabDetail.Name = bv.axad(16506);
            this.tabDetail.SelectedTabPage = this.xtraTabPage1;
            this.tabDetail.Size = new System.Drawing.Size(691, 229);
            this.tabDetail.TabIndex = 40;
            this.tabDetail.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.tabPageSecond});
            this.tabDetail.TabStop = false;
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.gridDetail);
            this.xtraTabPage1.Name = bv.axad(16490);
            this.xtraTabPage1.Size = new System.Drawing.Size(685, 198);
            this.xtraTabPage1.Text = bv.axad(16490);
            // 
            // gridDetail
            // 
            this.gridDetail.AllowDrop = true;
            this.gridDetail.DataSource = this.detailView;
            this.gridDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDetail.Location = new System.Drawing.Point(0, 0);
            this.gridDetail.MainView = this.viewDetail;
            this.gridDetail.Name = bv.axad(16487);
            this.gridDetail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.memoDetail,
            this.lookupDetail});
            this.gridDetail.Size = new System.Drawing.Size(685, 198);
            this.gridDetail.TabIndex = 0;
            this.gridDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewDetail});
            // 
            // viewDetail
            // 
            this.viewDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDetail01,
            this.colDetail02,
            this.colDetail03,
            this.colDetail04,
            this.colDetail05,
            this.colDetail06,
            this.colDetail07,
            this.colDetail08,
            this.colDetail09,
            this.colDetail10,
            this.colDetail11,
            this.colDetail12,
            this.colDetail13,
            this.colDetail14,
            this.colDetail15,
            this.colDetail16,
            this.colDetail17});
            this.viewDetail.GridControl = this.gridDetail;
            this.viewDetail.Name = bv.axad(16401);
            this.viewDetail.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
            this.viewDetail.OptionsBehavior.Editable = false;
            this.viewDetail.OptionsBehavior.ReadOnly = true;
            this.viewDetail.OptionsCustomization.AllowRowSizing = true;
            this.viewDetail.OptionsFilter.AllowFilterEditor = false;
            this.viewDetail.OptionsNavigation.EnterMoveNextColumn = true;
            this.viewDetail.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.viewDetail.OptionsView.RowAutoHeight = true;
            this.viewDetail.OptionsView.ShowFooter = true;
            this.viewDetail.OptionsView.ShowGroupPanel = false;
            this.viewDetail.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colDetail16, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.viewDetail.TopRowChanged += new System.EventHandler(this.viewDetail_TopRowChanged);
            this.viewDetail.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.GridView_PopupMenuShowing);
            // 
            // colDetail01
            // 
            this.colDetail01.Caption = bv.axad(16396);
            this.colDetail01.FieldName = bv.axad(4542);
            this.colDetail01.Name = bv.axad(16396);
            this.colDetail01.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDetail01.OptionsFilter.AllowFilter = false;
            this.colDetail01.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
            this.colDetail01.Visible = true;
            this.colDetail01.VisibleIndex = 0;
            this.colDetail01.Width = 111;
            // 
            // colDetail02
            // 
            this.colDetail02.Caption = bv.axad(16446);
            this.colDetail02.FieldName = bv.axad(4525);
            this.colDetail02.Name = bv.axad(16446);
            this.colDetail02.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDetail02.OptionsFilter.AllowFilter = false;
            this.colDetail02.Visible = true;
            this.colDetail02.VisibleIndex = 1;
            this.colDetail02.Width = 212;
            // 
            // colDetail03
            // 
            this.colDetail03.Caption = bv.axad(16424);
            this.colDetail03.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDetail03.FieldName = bv.axad(16602);
            this.colDetail03.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colDetail03.Name = bv.axad(16424);
            this.colDetail03.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDetail03.OptionsFilter.AllowFilter = false;
            this.colDetail03.Visible = true;
            this.colDetail03.VisibleIndex = 2;
            this.colDetail03.Width = 57;
            // 
            // colDetail04
            // 
            this.colDetail04.Caption = bv.axad(16578);
            this.colDetail04.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDetail04.FieldName = bv.axad(16636);
            this.colDetail04.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colDetail04.Name = bv.axad(16578);
            this.colDetail04.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDetail04.OptionsFilter.AllowFilter = false;
            this.colDetail04.Visible = true;
            this.colDetail04.VisibleIndex = 3;
            this.colDetail04.Width = 58;
            // 
            // colDetail05
            // 
            this.colDetail05.Caption = bv.axad(16618);
            this.colDetail05.DisplayFormat.FormatString = bv.axad(18363);
            this.colDetail05.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDetail05.FieldName = bv.axad(18361);
            this.colDetail05.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colDetail05.Name = bv.axad(16618);
            this.colDetail05.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDetail05.OptionsFilter.AllowFilter = false;
            this.colDetail05.Visible = true;
            this.colDetail05.VisibleIndex = 4;
            this.colDetail05.Width = 91;
            // 
            // colDetail06
            // 
            this.colDetail06.Caption = bv.axad(16612);
            this.colDetail06.DisplayFormat.FormatString = bv.axad(18363);
            this.colDetail06.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDetail06.FieldName = bv.axad(18336);
            this.colDetail06.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colDetail06.Name = bv.axad(16612);
            this.colDetail06.OptionsColumn.AllowEdit = false;
            this.colDetail06.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDetail06.OptionsFilter.AllowFilter = false;
            this.colDetail06.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(18336), bv.axad(18112))});
            this.colDetail06.Visible = true;
            this.colDetail06.VisibleIndex = 5;
            this.colDetail06.Width = 100;
            // 
            // colDetail07
            // 
            this.colDetail07.Caption = bv.axad(16534);
            this.colDetail07.DisplayFormat.FormatString = bv.axad(18363);
            this.colDetail07.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDetail07.FieldName = bv.axad(16512);
            this.colDetail07.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colDetail07.Name = bv.axad(16534);
            this.colDetail07.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDetail07.OptionsFilter.AllowFilter = false;
            // 
            // colDetail08
            // 
            this.colDetail08.Caption = bv.axad(16569);
            this.colDetail08.DisplayFormat.FormatString = bv.axad(18363);
            this.colDetail08.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDetail08.FieldName = bv.axad(16555);
            this.colDetail08.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colDetail08.Name = bv.axad(16569);
            this.colDetail08.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDetail08.OptionsFilter.AllowFilter = false;
            // 
            // colDetail09
            // 
            this.colDetail09.Caption = bv.axad(17242);
            this.colDetail09.ColumnEdit = this.lookupDetail;
            this.colDetail09.FieldName = bv.axad(18387);
            this.colDetail09.Name = bv.axad(17242);
            this.colDetail09.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDetail09.OptionsFilter.AllowFilter = false;
            // 
            // lookupDetail
            // 
            this.lookupDetail.AutoHeight = false;
            this.lookupDetail.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookupDetail.DisplayMember = bv.axad(4525);
            this.lookupDetail.Name = bv.axad(30028);
            this.lookupDetail.NullText = "";
            this.lookupDetail.ValueMember = bv.axad(4916);
            // 
            // colDetail10
            // 
            this.colDetail10.Caption = bv.axad(17236);
            this.colDetail10.FieldName = bv.axad(18279);
            this.colDetail10.Name = bv.axad(17236);
            this.colDetail10.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDetail10.OptionsFilter.AllowFilter = false;
            // 
            // colDetail11
            // 
            this.colDetail11.Caption = bv.axad(17264);
            this.colDetail11.DisplayFormat.FormatString = bv.axad(18363);
            this.colDetail11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDetail11.FieldName = bv.axad(17250);
            this.colDetail11.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colDetail11.Name = bv.axad(17264);
            this.colDetail11.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDetail11.OptionsFilter.AllowFilter = false;
            // 
            // colDetail12
            // 
            this.colDetail12.Caption = bv.axad(17178);
            this.colDetail12.DisplayFormat.FormatString = bv.axad(18363);
            this.colDetail12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDetail12.FieldName = bv.axad(17172);
            this.colDetail12.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colDetail12.Name = bv.axad(17178);
            this.colDetail12.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDetail12.OptionsFilter.AllowFilter = false;
            // 
            // colDetail13
            // 
            this.colDetail13.Caption = bv.axad(17212);
            this.colDetail13.DisplayFormat.FormatString = bv.axad(4328);
            this.colDetail13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDetail13.FieldName = bv.axad(17979);
            this.colDetail13.Name = bv.axad(17212);
            this.colDetail13.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDetail13.OptionsFilter.AllowFilter = false;
            // 
            // colDetail14
            // 
            this.colDetail14.Caption = bv.axad(17154);
            this.colDetail14.FieldName = bv.axad(17936);
            this.colDetail14.Name = bv.axad(17154);
            this.colDetail14.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDetail14.OptionsFilter.AllowFilter = false;
            // 
            // colDetail15
            // 
            this.colDetail15.Caption = bv.axad(17198);
            this.colDetail15.ColumnEdit = this.memoDetail;
            this.colDetail15.FieldName = bv.axad(4525);
            this.colDetail15.Name = bv.axad(17198);
            // 
            // memoDetail
            // 
            this.memoDetail.Name = bv.axad(17369);
            // 
            // colDetail16
            // 
            this.colDetail16.Caption = bv.axad(33650);
            this.colDetail16.FieldName = bv.axad(33650);
            this.colDetail16.Name = bv.axad(33650);
            this.colDetail16.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colDetail17
            // 
            this.colDetail17.Caption = bv.axad(17355);
            this.colDetail17.DisplayFormat.FormatString = bv.axad(4328);
            this.colDetail17.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDetail17.FieldName = bv.axad(16655);
            this.colDetail17.Name = bv.axad(17355);
            // 
            // tabPageSecond
            // 
            this.tabPageSecond.Controls.Add(this.gridSecond);
            this.tabPageSecond.Name = bv.axad(16920);
            this.tabPageSecond.Size = new System.Drawing.Size(685, 198);
            this.tabPageSecond.Text = bv.axad(16920);
            // 
            // gridSecond
            // 
            this.gridSecond.DataSource = this.detailView;
            this.gridSecond.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSecond.Location = new System.Drawing.Point(0, 0);
            this.gridSecond.MainView = this.viewSecond;
            this.gridSecond.Name = bv.axad(16917);
            this.gridSecond.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.lookupSecond});
            this.gridSecond.Size = new System.Drawing.Size(685, 198);
            this.gridSecond.TabIndex = 1;
            this.gridSecond.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewSecond});
            // 
            // viewSecond
            // 
            this.viewSecond.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSecond01,
            this.colSecond02,
            this.colSecond03,
            this.colSecond04,
            this.colSecond05,
            this.colSecond06,
            this.colSecond07,
            this.colSecond08,
            this.colSecond09,
            this.colSecond10,
            this.colSecond11,
            this.colSecond12,
            this.colSecond13,
            this.colSecond14,
            this.colSecond15});
            this.viewSecond.GridControl = this.gridSecond;
            this.viewSecond.Name = bv.axad(16903);
            this.viewSecond.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
            this.viewSecond.OptionsFilter.AllowFilterEditor = false;
            this.viewSecond.OptionsNavigation.EnterMoveNextColumn = true;
            this.viewSecond.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.viewSecond.OptionsView.RowAutoHeight = true;
            this.viewSecond.OptionsView.ShowGroupPanel = false;
            this.viewSecond.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colSecond15, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.viewSecond.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.GridView_PopupMenuShowing);
            // 
            // colSecond01
            // 
            this.colSecond01.Caption = bv.axad(16946);
            this.colSecond01.FieldName = bv.axad(4542);
            this.colSecond01.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.colSecond01.Name = bv.axad(16946);
            this.colSecond01.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colSecond01.OptionsColumn.ReadOnly = true;
            this.colSecond01.OptionsFilter.AllowFilter = false;
            this.colSecond01.Visible = true;
            this.colSecond01.VisibleIndex = 0;
            this.colSecond01.Width = 111;
            // 
            // colSecond02
            // 
            this.colSecond02.Caption = bv.axad(16940);
            this.colSecond02.DisplayFormat.FormatString = bv.axad(18363);
            this.colSecond02.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSecond02.FieldName = bv.axad(16512);
            this.colSecond02.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colSecond02.Name = bv.axad(16940);
            this.colSecond02.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colSecond02.OptionsFilter.AllowFilter = false;
            this.colSecond02.Visible = true;
            this.colSecond02.VisibleIndex = 1;
            // 
            // colSecond03
            // 
            this.colSecond03.Caption = bv.axad(17118);
            this.colSecond03.DisplayFormat.FormatString = bv.axad(18363);
            this.colSecond03.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSecond03.FieldName = bv.axad(16555);
            this.colSecond03.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colSecond03.Name = bv.axad(17118);
            this.colSecond03.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colSecond03.OptionsFilter.AllowFilter = false;
            this.colSecond03.Visible = true;
            this.colSecond03.VisibleIndex = 2;
            // 
            // colSecond04
            // 
            this.colSecond04.Caption = bv.axad(17096);
            this.colSecond04.ColumnEdit = this.lookupSecond;
            this.colSecond04.FieldName = bv.axad(18387);
            this.colSecond04.Name = bv.axad(17096);
            this.colSecond04.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colSecond04.OptionsFilter.AllowFilter = false;
            this.colSecond04.Visible = true;
            this.colSecond04.VisibleIndex = 3;
            // 
            // lookupSecond
            // 
            this.lookupSecond.AutoHeight = false;
            this.lookupSecond.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookupSecond.DisplayMember = bv.axad(4525);
            this.lookupSecond.Name = bv.axad(16756);
            this.lookupSecond.NullText = "";
            this.lookupSecond.ValueMember = bv.axad(4916);
            // 
            // colSecond05
            // 
            this.colSecond05.Caption = bv.axad(17146);
            this.colSecond05.FieldName = bv.axad(18279);
            this.colSecond05.Name = bv.axad(17146);
            this.colSecond05.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colSecond05.OptionsFilter.AllowFilter = false;
            this.colSecond05.Visible = true;
            this.colSecond05.VisibleIndex = 4;
            // 
            // colSecond06
            // 
            this.colSecond06.Caption = bv.axad(17127);
            this.colSecond06.DisplayFormat.FormatString = bv.axad(18363);
            this.colSecond06.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSecond06.FieldName = bv.axad(17250);
            this.colSecond06.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colSecond06.Name = bv.axad(17127);
            this.colSecond06.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colSecond06.OptionsFilter.AllowFilter = false;
            this.colSecond06.Visible = true;
            this.colSecond06.VisibleIndex = 5;
            // 
            // colSecond07
            // 
            this.colSecond07.Caption = bv.axad(17041);
            this.colSecond07.DisplayFormat.FormatString = bv.axad(18363);
            this.colSecond07.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSecond07.FieldName = bv.axad(17172);
            this.colSecond07.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colSecond07.Name = bv.axad(17041);
            this.colSecond07.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colSecond07.OptionsColumn.ReadOnly = true;
            this.colSecond07.OptionsFilter.AllowFilter = false;
            this.colSecond07.Visible = true;
            this.colSecond07.VisibleIndex = 6;
            // 
            // colSecond08
            // 
            this.colSecond08.Caption = bv.axad(17027);
            this.colSecond08.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSecond08.FieldName = bv.axad(18322);
            this.colSecond08.Name = bv.axad(17027);
            this.colSecond08.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colSecond08.OptionsColumn.ReadOnly = true;
            this.colSecond08.OptionsFilter.AllowFilter = false;
            this.colSecond08.Visible = true;
            this.colSecond08.VisibleIndex = 7;
            // 
            // colSecond09
            // 
            this.colSecond09.Caption = bv.axad(17085);
            this.colSecond09.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSecond09.FieldName = bv.axad(18874);
            this.colSecond09.Name = bv.axad(17085);
            this.colSecond09.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colSecond09.OptionsColumn.ReadOnly = true;
            this.colSecond09.OptionsFilter.AllowFilter = false;
            this.colSecond09.Visible = true;
            this.colSecond09.VisibleIndex = 8;
            // 
            // colSecond10
            // 
            this.colSecond10.Caption = bv.axad(19917);
            this.colSecond10.DisplayFormat.FormatString = bv.axad(4328);
            this.colSecond10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colSecond10.FieldName = bv.axad(17979);
            this.colSecond10.Name = bv.axad(19917);
            this.colSecond10.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colSecond10.OptionsFilter.AllowFilter = false;
            this.colSecond10.Visible = true;
            this.colSecond10.VisibleIndex = 9;
            // 
            // colSecond11
            // 
            this.colSecond11.Caption = bv.axad(19803);
            this.colSecond11.FieldName = bv.axad(17936);
            this.colSecond11.Name = bv.axad(19803);
            this.colSecond11.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colSecond11.OptionsFilter.AllowFilter = false;
            this.colSecond11.Visible = true;
            this.colSecond11.VisibleIndex = 10;
            // 
            // colSecond12
            // 
            this.colSecond12.Caption = bv.axad(19797);
            this.colSecond12.FieldName = bv.axad(18393);
            this.colSecond12.Name = bv.axad(19797);
            this.colSecond12.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colSecond12.OptionsFilter.AllowFilter = false;
            this.colSecond12.Visible = true;
            this.colSecond12.VisibleIndex = 11;
            // 
            // colSecond13
            // 
            this.colSecond13.Caption = bv.axad(19829);
            this.colSecond13.FieldName = bv.axad(19815);
            this.colSecond13.Name = bv.axad(19829);
            this.colSecond13.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colSecond13.OptionsFilter.AllowFilter = false;
            this.colSecond13.Visible = true;
            this.colSecond13.VisibleIndex = 12;
            // 
            // colSecond14
            // 
            this.colSecond14.Caption = bv.axad(19724);
            this.colSecond14.DisplayFormat.FormatString = bv.axad(4328);
            this.colSecond14.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colSecond14.FieldName = bv.axad(16655);
            this.colSecond14.Name = bv.axad(19724);
            this.colSecond14.Visible = true;
            this.colSecond14.VisibleIndex = 13;
            // 
            // colSecond15
            // 
            this.colSecond15.Caption = bv.axad(33650);
            this.colSecond15.FieldName = bv.axad(33650);
            this.colSecond15.Name = bv.axad(33550);
            this.colSecond15.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // lblSummary1
            // 
            this.lblSummary1.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblSummary1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSummary1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblSummary1.Location = new System.Drawing.Point(9, 8);
            this.lblSummary1.Name = bv.axad(19564);
            this.lblSummary1.Size = new System.Drawing.Size(95, 23);
            this.lblSummary1.TabIndex = 33;
            this.lblSummary1.Text = bv.axad(19564);
            this.lblSummary1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSummary4
            // 
            this.txtSummary4.BackColor = System.Drawing.SystemColors.ControlText;
            this.txtSummary4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSummary4.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txtSummary4.ForeColor = System.Drawing.Color.Chartreuse;
            this.txtSummary4.Location = new System.Drawing.Point(294, 31);
            this.txtSummary4.Name = bv.axad(33284);
            this.txtSummary4.ReadOnly = true;
            this.txtSummary4.Size = new System.Drawing.Size(122, 26);
            this.txtSummary4.TabIndex = 39;
            this.txtSummary4.TabStop = false;
            this.txtSummary4.Text = bv.axad(19487);
            this.txtSummary4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSummary4.WordWrap = false;
            // 
            // lblSummary3
            // 
            this.lblSummary3.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblSummary3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSummary3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblSummary3.Location = new System.Drawing.Point(199, 8);
            this.lblSummary3.Name = bv.axad(19472);
            this.lblSummary3.Size = new System.Drawing.Size(95, 23);
            this.lblSummary3.TabIndex = 32;
            this.lblSummary3.Text = bv.axad(19472);
            this.lblSummary3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSummary3
            // 
            this.txtSummary3.BackColor = System.Drawing.SystemColors.Info;
            this.txtSummary3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSummary3.Location = new System.Drawing.Point(199, 31);
            this.txtSummary3.Name = bv.axad(33319);
            this.txtSummary3.ReadOnly = true;
            this.txtSummary3.Size = new System.Drawing.Size(95, 26);
            this.txtSummary3.TabIndex = 38;
            this.txtSummary3.TabStop = false;
            this.txtSummary3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSummary3.WordWrap = false;
            // 
            // lblSummary2
            // 
            this.lblSummary2.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblSummary2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSummary2.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblSummary2.Location = new System.Drawing.Point(104, 8);
            this.lblSummary2.Name = bv.axad(19459);
            this.lblSummary2.Size = new System.Drawing.Size(95, 23);
            this.lblSummary2.TabIndex = 34;
            this.lblSummary2.Text = bv.axad(19459);
            this.lblSummary2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSummary2
            // 
            this.txtSummary2.BackColor = System.Drawing.SystemColors.Info;
            this.txtSummary2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSummary2.Location = new System.Drawing.Point(104, 31);
            this.txtSummary2.Name = bv.axad(33501);
            this.txtSummary2.ReadOnly = true;
            this.txtSummary2.Size = new System.Drawing.Size(95, 26);
            this.txtSummary2.TabIndex = 37;
            this.txtSummary2.TabStop = false;
            this.txtSummary2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSummary2.WordWrap = false;
            // 
            // lblSummary4
            // 
            this.lblSummary4.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblSummary4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSummary4.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblSummary4.Location = new System.Drawing.Point(294, 8);
            this.lblSummary4.Name = bv.axad(19507);
            this.lblSummary4.Size = new System.Drawing.Size(122, 23);
            this.lblSummary4.TabIndex = 35;
            this.lblSummary4.Text = bv.axad(19507);
            this.lblSummary4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSummary1
            // 
            this.txtSummary1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSummary1.Location = new System.Drawing.Point(9, 31);
            this.txtSummary1.Name = bv.axad(33330);
            this.txtSummary1.ReadOnly = true;
            this.txtSummary1.Size = new System.Drawing.Size(95, 26);
            this.txtSummary1.TabIndex = 9;
            this.txtSummary1.TabStop = false;
            this.txtSummary1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSummary1.WordWrap = false;
            // 
            // tabPageHeader
            // 
            this.tabPageHeader.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabPageHeader.Controls.Add(this.lblRemark);
            this.tabPageHeader.Controls.Add(this.txtRemark);
            this.tabPageHeader.Controls.Add(this.groupBox4);
            this.tabPageHeader.Controls.Add(this.grpDelivery);
            this.tabPageHeader.Controls.Add(this.groupBox2);
            this.tabPageHeader.Location = new System.Drawing.Point(4, 25);
            this.tabPageHeader.Name = bv.axad(19491);
            this.tabPageHeader.Size = new System.Drawing.Size(691, 442);
            this.tabPageHeader.TabIndex = 1;
            this.tabPageHeader.Text = bv.axad(19491);
            this.tabPageHeader.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPageHeader_Paint);
            // 
            // lblRemark
            // 
            this.lblRemark.BackColor = System.Drawing.Color.Transparent;
            this.lblRemark.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblRemark.Location = new System.Drawing.Point(18, 404);
            this.lblRemark.Name = bv.axad(19672);
            this.lblRemark.Size = new System.Drawing.Size(149, 20);
            this.lblRemark.TabIndex = 13;
            this.lblRemark.Text = bv.axad(19672);
            this.lblRemark.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRemark
            // 
            this.txtRemark.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.purchaseView, bv.axad(98000), true));
            this.txtRemark.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txtRemark.Location = new System.Drawing.Point(174, 405);
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = bv.axad(19660);
            this.txtRemark.Size = new System.Drawing.Size(501, 27);
            this.txtRemark.TabIndex = 9;
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox4.Controls.Add(this.cboOther3);
            this.groupBox4.Controls.Add(this.dtpOther);
            this.groupBox4.Controls.Add(this.lblOther6);
            this.groupBox4.Controls.Add(this.lblOther5);
            this.groupBox4.Controls.Add(this.lblOther4);
            this.groupBox4.Controls.Add(this.lblOther3);
            this.groupBox4.Controls.Add(this.lblOther2);
            this.groupBox4.Controls.Add(this.lblOther1);
            this.groupBox4.Controls.Add(this.cboOther2);
            this.groupBox4.Controls.Add(this.cboOther1);
            this.groupBox4.Controls.Add(this.txtOther2);
            this.groupBox4.Controls.Add(this.txtOther1);
            this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox4.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.groupBox4.Location = new System.Drawing.Point(380, 213);
            this.groupBox4.Name = bv.axad(19706);
            this.groupBox4.Size = new System.Drawing.Size(295, 186);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = bv.axad(19706);
            // 
            // cboOther3
            // 
            this.cboOther3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cboOther3.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboOther3.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.purchaseView, bv.axad(33685), true));
            this.cboOther3.DropDownWidth = 180;
            this.cboOther3.Location = new System.Drawing.Point(139, 125);
            this.cboOther3.Name = bv.axad(915671);
            this.cboOther3.Size = new System.Drawing.Size(130, 26);
            this.cboOther3.TabIndex = 4;
            // 
            // dtpOther
            // 
            this.dtpOther.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpOther.Location = new System.Drawing.Point(142, 151);
            this.dtpOther.Name = bv.axad(33579);
            this.dtpOther.Size = new System.Drawing.Size(127, 26);
            this.dtpOther.TabIndex = 5;
            this.dtpOther.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            // 
            // lblOther6
            // 
            this.lblOther6.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblOther6.Location = new System.Drawing.Point(12, 153);
            this.lblOther6.Name = bv.axad(33761);
            this.lblOther6.Size = new System.Drawing.Size(123, 20);
            this.lblOther6.TabIndex = 21;
            this.lblOther6.Text = bv.axad(33761);
            this.lblOther6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOther5
            // 
            this.lblOther5.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblOther5.Location = new System.Drawing.Point(12, 126);
            this.lblOther5.Name = bv.axad(33695);
            this.lblOther5.Size = new System.Drawing.Size(123, 20);
            this.lblOther5.TabIndex = 20;
            this.lblOther5.Text = bv.axad(33695);
            this.lblOther5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOther4
            // 
            this.lblOther4.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblOther4.Location = new System.Drawing.Point(9, 103);
            this.lblOther4.Name = bv.axad(19696);
            this.lblOther4.Size = new System.Drawing.Size(126, 20);
            this.lblOther4.TabIndex = 15;
            this.lblOther4.Text = bv.axad(19696);
            this.lblOther4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOther3
            // 
            this.lblOther3.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblOther3.Location = new System.Drawing.Point(9, 75);
            this.lblOther3.Name = bv.axad(19688);
            this.lblOther3.Size = new System.Drawing.Size(126, 20);
            this.lblOther3.TabIndex = 14;
            this.lblOther3.Text = bv.axad(19688);
            this.lblOther3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOther2
            // 
            this.lblOther2.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblOther2.Location = new System.Drawing.Point(9, 49);
            this.lblOther2.Name = bv.axad(19680);
            this.lblOther2.Size = new System.Drawing.Size(126, 20);
            this.lblOther2.TabIndex = 13;
            this.lblOther2.Text = bv.axad(19680);
            this.lblOther2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOther1
            // 
            this.lblOther1.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblOther1.Location = new System.Drawing.Point(9, 21);
            this.lblOther1.Name = bv.axad(19608);
            this.lblOther1.Size = new System.Drawing.Size(126, 20);
            this.lblOther1.TabIndex = 12;
            this.lblOther1.Text = bv.axad(19608);
            this.lblOther1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboOther2
            // 
            this.cboOther2.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19600), this.purchaseView, bv.axad(19586), true));
            this.cboOther2.DisplayMember = bv.axad(19646);
            this.cboOther2.DropDownWidth = 250;
            this.cboOther2.ItemHeight = 18;
            this.cboOther2.Location = new System.Drawing.Point(139, 99);
            this.cboOther2.Name = bv.axad(19638);
            this.cboOther2.Size = new System.Drawing.Size(130, 26);
            this.cboOther2.TabIndex = 3;
            this.cboOther2.ValueMember = bv.axad(19628);
            // 
            // cboOther1
            // 
            this.cboOther1.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19600), this.purchaseView, bv.axad(19620), true));
            this.cboOther1.DisplayMember = bv.axad(4525);
            this.cboOther1.DropDownWidth = 250;
            this.cboOther1.ItemHeight = 18;
            this.cboOther1.Location = new System.Drawing.Point(139, 73);
            this.cboOther1.Name = bv.axad(20316);
            this.cboOther1.Size = new System.Drawing.Size(130, 26);
            this.cboOther1.TabIndex = 2;
            this.cboOther1.ValueMember = bv.axad(4916);
            // 
            // txtOther2
            // 
            this.txtOther2.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.purchaseView, bv.axad(97922), true));
            this.txtOther2.Location = new System.Drawing.Point(139, 47);
            this.txtOther2.Name = bv.axad(20289);
            this.txtOther2.Size = new System.Drawing.Size(130, 26);
            this.txtOther2.TabIndex = 1;
            this.txtOther2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtOther1
            // 
            this.txtOther1.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.purchaseView, bv.axad(20351), true));
            this.txtOther1.Location = new System.Drawing.Point(139, 21);
            this.txtOther1.Name = bv.axad(20340);
            this.txtOther1.Size = new System.Drawing.Size(130, 26);
            this.txtOther1.TabIndex = 0;
            this.txtOther1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // grpDelivery
            // 
            this.grpDelivery.BackColor = System.Drawing.Color.WhiteSmoke;
            this.grpDelivery.Controls.Add(this.txtDelivery8);
            this.grpDelivery.Controls.Add(this.lookupDelivery);
            this.grpDelivery.Controls.Add(this.lblDelivery);
            this.grpDelivery.Controls.Add(this.cboDelivery);
            this.grpDelivery.Controls.Add(this.txtDelivery7);
            this.grpDelivery.Controls.Add(this.txtDelivery6);
            this.grpDelivery.Controls.Add(this.txtDelivery5);
            this.grpDelivery.Controls.Add(this.txtDelivery4);
            this.grpDelivery.Controls.Add(this.txtDelivery3);
            this.grpDelivery.Controls.Add(this.txtDelivery2);
            this.grpDelivery.Controls.Add(this.txtDelivery1);
            this.grpDelivery.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpDelivery.Location = new System.Drawing.Point(380, 4);
            this.grpDelivery.Name = bv.axad(4905);
            this.grpDelivery.Size = new System.Drawing.Size(295, 206);
            this.grpDelivery.TabIndex = 1;
            this.grpDelivery.TabStop = false;
            this.grpDelivery.Text = bv.axad(20322);
            // 
            // txtDelivery8
            // 
            this.txtDelivery8.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.purchaseView, bv.axad(35895), true));
            this.txtDelivery8.Location = new System.Drawing.Point(159, 176);
            this.txtDelivery8.Name = bv.axad(915650);
            this.txtDelivery8.Size = new System.Drawing.Size(132, 26);
            this.txtDelivery8.TabIndex = 7;
            // 
            // lookupDelivery
            // 
            this.lookupDelivery.EnterMoveNextControl = true;
            this.lookupDelivery.Location = new System.Drawing.Point(102, 15);
            this.lookupDelivery.MinimumSize = new System.Drawing.Size(0, 24);
            this.lookupDelivery.Name = bv.axad(70919);
            this.lookupDelivery.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.lookupDelivery.Properties.AutoHeight = false;
            this.lookupDelivery.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookupDelivery.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.lookupDelivery.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(bv.axad(18157), bv.axad(18157), 75, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(bv.axad(4342), bv.axad(4342), 175, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.lookupDelivery.Properties.DisplayMember = bv.axad(4342);
            this.lookupDelivery.Properties.DropDownRows = 10;
            this.lookupDelivery.Properties.NullText = "";
            this.lookupDelivery.Properties.PopupWidth = 400;
            this.lookupDelivery.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.lookupDelivery.Properties.ShowFooter = false;
            this.lookupDelivery.Properties.SortColumnIndex = 1;
            this.lookupDelivery.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.lookupDelivery.Properties.ValueMember = bv.axad(18157);
            this.lookupDelivery.Size = new System.Drawing.Size(187, 24);
            this.lookupDelivery.TabIndex = 14;
            this.lookupDelivery.Visible = false;
            // 
            // lblDelivery
            // 
            this.lblDelivery.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblDelivery.Location = new System.Drawing.Point(6, 17);
            this.lblDelivery.Name = bv.axad(20243);
            this.lblDelivery.Size = new System.Drawing.Size(90, 19);
            this.lblDelivery.TabIndex = 18;
            this.lblDelivery.Text = bv.axad(20243);
            this.lblDelivery.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboDelivery
            // 
            this.cboDelivery.Location = new System.Drawing.Point(102, 15);
            this.cboDelivery.Name = bv.axad(20235);
            this.cboDelivery.Size = new System.Drawing.Size(167, 26);
            this.cboDelivery.TabIndex = 17;
            this.cboDelivery.TabStop = false;
            // 
            // txtDelivery7
            // 
            this.txtDelivery7.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.purchaseView, bv.axad(20225), true));
            this.txtDelivery7.Location = new System.Drawing.Point(16, 176);
            this.txtDelivery7.Name = bv.axad(20287);
            this.txtDelivery7.Size = new System.Drawing.Size(142, 26);
            this.txtDelivery7.TabIndex = 6;
            // 
            // txtDelivery6
            // 
            this.txtDelivery6.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.purchaseView, bv.axad(20277), true));
            this.txtDelivery6.Location = new System.Drawing.Point(182, 148);
            this.txtDelivery6.Name = bv.axad(20269);
            this.txtDelivery6.Size = new System.Drawing.Size(109, 26);
            this.txtDelivery6.TabIndex = 5;
            // 
            // txtDelivery5
            // 
            this.txtDelivery5.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.purchaseView, bv.axad(20443), true));
            this.txtDelivery5.Location = new System.Drawing.Point(16, 148);
            this.txtDelivery5.Name = bv.axad(20433);
            this.txtDelivery5.Size = new System.Drawing.Size(166, 26);
            this.txtDelivery5.TabIndex = 4;
            // 
            // txtDelivery4
            // 
            this.txtDelivery4.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.purchaseView, bv.axad(20431), true));
            this.txtDelivery4.Location = new System.Drawing.Point(16, 122);
            this.txtDelivery4.Name = bv.axad(20420);
            this.txtDelivery4.Size = new System.Drawing.Size(275, 26);
            this.txtDelivery4.TabIndex = 3;
            // 
            // txtDelivery3
            // 
            this.txtDelivery3.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.purchaseView, bv.axad(20466), true));
            this.txtDelivery3.Location = new System.Drawing.Point(16, 96);
            this.txtDelivery3.Name = bv.axad(20459);
            this.txtDelivery3.Size = new System.Drawing.Size(275, 26);
            this.txtDelivery3.TabIndex = 2;
            // 
            // txtDelivery2
            // 
            this.txtDelivery2.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.purchaseView, bv.axad(20449), true));
            this.txtDelivery2.Location = new System.Drawing.Point(16, 70);
            this.txtDelivery2.Name = bv.axad(20382);
            this.txtDelivery2.Size = new System.Drawing.Size(275, 26);
            this.txtDelivery2.TabIndex = 1;
            // 
            // txtDelivery1
            // 
            this.txtDelivery1.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.purchaseView, bv.axad(20372), true));
            this.txtDelivery1.Location = new System.Drawing.Point(16, 44);
            this.txtDelivery1.Name = bv.axad(20365);
            this.txtDelivery1.Size = new System.Drawing.Size(275, 26);
            this.txtDelivery1.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox2.Controls.Add(this.cboHeader5);
            this.groupBox2.Controls.Add(this.dtpHeader);
            this.groupBox2.Controls.Add(this.lblHeader13);
            this.groupBox2.Controls.Add(this.lblHeader12);
            this.groupBox2.Controls.Add(this.chkHeader);
            this.groupBox2.Controls.Add(this.txtHeader8);
            this.groupBox2.Controls.Add(this.cboHeader4);
            this.groupBox2.Controls.Add(this.lblHeader11);
            this.groupBox2.Controls.Add(this.lblHeader10);
            this.groupBox2.Controls.Add(this.lblHeader9);
            this.groupBox2.Controls.Add(this.lblHeader8);
            this.groupBox2.Controls.Add(this.lblHeader7);
            this.groupBox2.Controls.Add(this.lblHeader6);
            this.groupBox2.Controls.Add(this.lblHeader5);
            this.groupBox2.Controls.Add(this.lblHeader4);
            this.groupBox2.Controls.Add(this.lblHeader3);
            this.groupBox2.Controls.Add(this.lblHeader2);
            this.groupBox2.Controls.Add(this.lblHeader1);
            this.groupBox2.Controls.Add(this.cboHeader3);
            this.groupBox2.Controls.Add(this.cboHeader2);
            this.groupBox2.Controls.Add(this.cboHeader1);
            this.groupBox2.Controls.Add(this.txtHeader7);
            this.groupBox2.Controls.Add(this.txtHeader6);
            this.groupBox2.Controls.Add(this.txtHeader5);
            this.groupBox2.Controls.Add(this.txtHeader4);
            this.groupBox2.Controls.Add(this.txtHeader3);
            this.groupBox2.Controls.Add(this.txtHeader2);
            this.groupBox2.Controls.Add(this.txtHeader1);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox2.Location = new System.Drawing.Point(19, 4);
            this.groupBox2.Name = bv.axad(5087);
            this.groupBox2.Size = new System.Drawing.Size(355, 395);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = bv.axad(5087);
            // 
            // cboHeader5
            // 
            this.cboHeader5.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cboHeader5.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboHeader5.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.purchaseView, bv.axad(33737), true));
            this.cboHeader5.DropDownWidth = 180;
            this.cboHeader5.Location = new System.Drawing.Point(155, 331);
            this.cboHeader5.Name = bv.axad(915705);
            this.cboHeader5.Size = new System.Drawing.Size(130, 26);
            this.cboHeader5.TabIndex = 9;
            // 
            // dtpHeader
            // 
            this.dtpHeader.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHeader.Location = new System.Drawing.Point(155, 357);
            this.dtpHeader.Name = bv.axad(33752);
            this.dtpHeader.Size = new System.Drawing.Size(130, 26);
            this.dtpHeader.TabIndex = 10;
            this.dtpHeader.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            // 
            // lblHeader13
            // 
            this.lblHeader13.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblHeader13.Location = new System.Drawing.Point(12, 359);
            this.lblHeader13.Name = bv.axad(33789);
            this.lblHeader13.Size = new System.Drawing.Size(136, 20);
            this.lblHeader13.TabIndex = 28;
            this.lblHeader13.Text = bv.axad(33789);
            this.lblHeader13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHeader12
            // 
            this.lblHeader12.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblHeader12.Location = new System.Drawing.Point(12, 331);
            this.lblHeader12.Name = bv.axad(33771);
            this.lblHeader12.Size = new System.Drawing.Size(136, 20);
            this.lblHeader12.TabIndex = 27;
            this.lblHeader12.Text = bv.axad(33771);
            this.lblHeader12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkHeader
            // 
            this.chkHeader.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(16788), this.purchaseView, bv.axad(64495), true));
            this.chkHeader.Location = new System.Drawing.Point(224, 172);
            this.chkHeader.Name = bv.axad(97978);
            this.chkHeader.Size = new System.Drawing.Size(127, 21);
            this.chkHeader.TabIndex = 24;
            this.chkHeader.TabStop = false;
            // 
            // txtHeader8
            // 
            this.txtHeader8.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.purchaseView, bv.axad(16723), true));
            this.txtHeader8.Location = new System.Drawing.Point(287, 304);
            this.txtHeader8.Name = bv.axad(20058);
            this.txtHeader8.ReadOnly = true;
            this.txtHeader8.Size = new System.Drawing.Size(62, 26);
            this.txtHeader8.TabIndex = 23;
            this.txtHeader8.TabStop = false;
            this.txtHeader8.Text = bv.axad(20048);
            this.txtHeader8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboHeader4
            // 
            this.cboHeader4.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19600), this.purchaseView, bv.axad(16761), true));
            this.cboHeader4.DisplayMember = bv.axad(4525);
            this.cboHeader4.DropDownWidth = 300;
            this.cboHeader4.Location = new System.Drawing.Point(155, 305);
            this.cboHeader4.Name = bv.axad(20035);
            this.cboHeader4.Size = new System.Drawing.Size(130, 26);
            this.cboHeader4.TabIndex = 8;
            this.cboHeader4.ValueMember = bv.axad(4916);
            // 
            // lblHeader11
            // 
            this.lblHeader11.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblHeader11.Location = new System.Drawing.Point(12, 308);
            this.lblHeader11.Name = bv.axad(20043);
            this.lblHeader11.Size = new System.Drawing.Size(136, 20);
            this.lblHeader11.TabIndex = 21;
            this.lblHeader11.Text = bv.axad(20043);
            this.lblHeader11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHeader10
            // 
            this.lblHeader10.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblHeader10.Location = new System.Drawing.Point(12, 283);
            this.lblHeader10.Name = bv.axad(20094);
            this.lblHeader10.Size = new System.Drawing.Size(136, 20);
            this.lblHeader10.TabIndex = 19;
            this.lblHeader10.Text = bv.axad(20094);
            this.lblHeader10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHeader9
            // 
            this.lblHeader9.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblHeader9.Location = new System.Drawing.Point(12, 256);
            this.lblHeader9.Name = bv.axad(20086);
            this.lblHeader9.Size = new System.Drawing.Size(136, 20);
            this.lblHeader9.TabIndex = 18;
            this.lblHeader9.Text = bv.axad(20086);
            this.lblHeader9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHeader8
            // 
            this.lblHeader8.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblHeader8.Location = new System.Drawing.Point(12, 228);
            this.lblHeader8.Name = bv.axad(20078);
            this.lblHeader8.Size = new System.Drawing.Size(136, 20);
            this.lblHeader8.TabIndex = 17;
            this.lblHeader8.Text = bv.axad(20078);
            this.lblHeader8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHeader7
            // 
            this.lblHeader7.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblHeader7.Location = new System.Drawing.Point(12, 200);
            this.lblHeader7.Name = bv.axad(20070);
            this.lblHeader7.Size = new System.Drawing.Size(136, 20);
            this.lblHeader7.TabIndex = 16;
            this.lblHeader7.Text = bv.axad(20070);
            this.lblHeader7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHeader6
            // 
            this.lblHeader6.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblHeader6.Location = new System.Drawing.Point(12, 169);
            this.lblHeader6.Name = bv.axad(19998);
            this.lblHeader6.Size = new System.Drawing.Size(136, 20);
            this.lblHeader6.TabIndex = 15;
            this.lblHeader6.Text = bv.axad(19998);
            this.lblHeader6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHeader5
            // 
            this.lblHeader5.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblHeader5.Location = new System.Drawing.Point(12, 139);
            this.lblHeader5.Name = bv.axad(19990);
            this.lblHeader5.Size = new System.Drawing.Size(136, 20);
            this.lblHeader5.TabIndex = 14;
            this.lblHeader5.Text = bv.axad(19990);
            this.lblHeader5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHeader4
            // 
            this.lblHeader4.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblHeader4.Location = new System.Drawing.Point(12, 109);
            this.lblHeader4.Name = bv.axad(19982);
            this.lblHeader4.Size = new System.Drawing.Size(136, 20);
            this.lblHeader4.TabIndex = 13;
            this.lblHeader4.Text = bv.axad(19982);
            this.lblHeader4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHeader3
            // 
            this.lblHeader3.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblHeader3.Location = new System.Drawing.Point(12, 79);
            this.lblHeader3.Name = bv.axad(19974);
            this.lblHeader3.Size = new System.Drawing.Size(136, 20);
            this.lblHeader3.TabIndex = 12;
            this.lblHeader3.Text = bv.axad(19974);
            this.lblHeader3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHeader2
            // 
            this.lblHeader2.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblHeader2.Location = new System.Drawing.Point(12, 49);
            this.lblHeader2.Name = bv.axad(20030);
            this.lblHeader2.Size = new System.Drawing.Size(136, 20);
            this.lblHeader2.TabIndex = 11;
            this.lblHeader2.Text = bv.axad(20030);
            this.lblHeader2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHeader1
            // 
            this.lblHeader1.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblHeader1.Location = new System.Drawing.Point(12, 21);
            this.lblHeader1.Name = bv.axad(20022);
            this.lblHeader1.Size = new System.Drawing.Size(136, 20);
            this.lblHeader1.TabIndex = 10;
            this.lblHeader1.Text = bv.axad(20022);
            this.lblHeader1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboHeader3
            // 
            this.cboHeader3.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19600), this.purchaseView, bv.axad(18393), true));
            this.cboHeader3.DisplayMember = bv.axad(4525);
            this.cboHeader3.DropDownWidth = 300;
            this.cboHeader3.Location = new System.Drawing.Point(155, 279);
            this.cboHeader3.Name = bv.axad(20007);
            this.cboHeader3.Size = new System.Drawing.Size(130, 26);
            this.cboHeader3.TabIndex = 7;
            this.cboHeader3.ValueMember = bv.axad(4916);
            // 
            // cboHeader2
            // 
            this.cboHeader2.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19600), this.purchaseView, bv.axad(20400), true));
            this.cboHeader2.DisplayMember = bv.axad(4525);
            this.cboHeader2.DropDownWidth = 300;
            this.cboHeader2.Location = new System.Drawing.Point(155, 253);
            this.cboHeader2.Name = bv.axad(4926);
            this.cboHeader2.Size = new System.Drawing.Size(130, 26);
            this.cboHeader2.TabIndex = 6;
            this.cboHeader2.ValueMember = bv.axad(4916);
            // 
            // cboHeader1
            // 
            this.cboHeader1.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19600), this.purchaseView, bv.axad(97968), true));
            this.cboHeader1.DisplayMember = bv.axad(4525);
            this.cboHeader1.DropDownWidth = 300;
            this.cboHeader1.Location = new System.Drawing.Point(155, 227);
            this.cboHeader1.Name = bv.axad(20174);
            this.cboHeader1.Size = new System.Drawing.Size(130, 26);
            this.cboHeader1.TabIndex = 5;
            this.cboHeader1.ValueMember = bv.axad(4916);
            // 
            // txtHeader7
            // 
            this.txtHeader7.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.purchaseView, bv.axad(17250), true));
            this.txtHeader7.Location = new System.Drawing.Point(155, 201);
            this.txtHeader7.Name = bv.axad(20164);
            this.txtHeader7.Size = new System.Drawing.Size(130, 26);
            this.txtHeader7.TabIndex = 6;
            this.txtHeader7.TabStop = false;
            this.txtHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtHeader6
            // 
            this.txtHeader6.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.purchaseView, bv.axad(20221), true));
            this.txtHeader6.Location = new System.Drawing.Point(155, 170);
            this.txtHeader6.Name = bv.axad(20205);
            this.txtHeader6.Size = new System.Drawing.Size(61, 26);
            this.txtHeader6.TabIndex = 4;
            this.txtHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtHeader5
            // 
            this.txtHeader5.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.purchaseView, bv.axad(20122), true));
            this.txtHeader5.Location = new System.Drawing.Point(155, 140);
            this.txtHeader5.Name = bv.axad(20125);
            this.txtHeader5.Size = new System.Drawing.Size(130, 26);
            this.txtHeader5.TabIndex = 3;
            this.txtHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtHeader4
            // 
            this.txtHeader4.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.purchaseView, bv.axad(16512), true));
            this.txtHeader4.Location = new System.Drawing.Point(155, 110);
            this.txtHeader4.Name = bv.axad(20106);
            this.txtHeader4.Size = new System.Drawing.Size(130, 26);
            this.txtHeader4.TabIndex = 2;
            this.txtHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtHeader3
            // 
            this.txtHeader3.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.purchaseView, bv.axad(20099), true));
            this.txtHeader3.Location = new System.Drawing.Point(155, 80);
            this.txtHeader3.Name = bv.axad(20159);
            this.txtHeader3.Size = new System.Drawing.Size(130, 26);
            this.txtHeader3.TabIndex = 1;
            this.txtHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtHeader2
            // 
            this.txtHeader2.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.purchaseView, bv.axad(20148), true));
            this.txtHeader2.Location = new System.Drawing.Point(155, 50);
            this.txtHeader2.Name = bv.axad(20129);
            this.txtHeader2.Size = new System.Drawing.Size(194, 26);
            this.txtHeader2.TabIndex = 0;
            // 
            // txtHeader1
            // 
            this.txtHeader1.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.vendorView, bv.axad(18782), true));
            this.txtHeader1.Location = new System.Drawing.Point(155, 22);
            this.txtHeader1.Name = bv.axad(18762);
            this.txtHeader1.ReadOnly = true;
            this.txtHeader1.Size = new System.Drawing.Size(130, 26);
            this.txtHeader1.TabIndex = 0;
            this.txtHeader1.TabStop = false;
            this.txtHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // vendorView
            // 
            this.vendorView.Sort = bv.axad(18157);
            this.vendorView.Table = this.dsCommon1.Vendor;
            // 
            // dsCommon1
            // 
            this.dsCommon1.DataSetName = bv.axad(5044);
            this.dsCommon1.Locale = new System.Globalization.CultureInfo(bv.axad(5037));
            this.dsCommon1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tabPageHistory
            // 
            this.tabPageHistory.Controls.Add(this.splitHistory);
            this.tabPageHistory.Location = new System.Drawing.Point(4, 25);
            this.tabPageHistory.Name = bv.axad(36593);
            this.tabPageHistory.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageHistory.Size = new System.Drawing.Size(691, 442);
            this.tabPageHistory.TabIndex = 4;
            this.tabPageHistory.Text = bv.axad(36593);
            this.tabPageHistory.UseVisualStyleBackColor = true;
            // 
            // splitHistory
            // 
            this.splitHistory.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.splitHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitHistory.Horizontal = false;
            this.splitHistory.Location = new System.Drawing.Point(3, 3);
            this.splitHistory.Name = bv.axad(71113);
            this.splitHistory.Panel1.Controls.Add(this.dtpTo);
            this.splitHistory.Panel1.Controls.Add(this.lblTo);
            this.splitHistory.Panel1.Controls.Add(this.dtpFrom);
            this.splitHistory.Panel1.Controls.Add(this.lblFrom);
            this.splitHistory.Panel1.Controls.Add(this.btnRefresh);
            this.splitHistory.Panel1.Text = bv.axad(16852);
            this.splitHistory.Panel2.Controls.Add(this.gridHistory);
            this.splitHistory.Panel2.Text = bv.axad(16847);
            this.splitHistory.Size = new System.Drawing.Size(685, 436);
            this.splitHistory.SplitterPosition = 46;
            this.splitHistory.TabIndex = 52;
            this.splitHistory.Text = bv.axad(71113);
            // 
            // dtpTo
            // 
            this.dtpTo.Location = new System.Drawing.Point(416, 12);
            this.dtpTo.Name = bv.axad(36082);
            this.dtpTo.Size = new System.Drawing.Size(184, 26);
            this.dtpTo.TabIndex = 2;
            this.dtpTo.TabStop = false;
            // 
            // lblTo
            // 
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Location = new System.Drawing.Point(316, 14);
            this.lblTo.Name = bv.axad(19515);
            this.lblTo.Size = new System.Drawing.Size(90, 20);
            this.lblTo.TabIndex = 48;
            this.lblTo.Text = bv.axad(19515);
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpFrom
            // 
            this.dtpFrom.Location = new System.Drawing.Point(104, 12);
            this.dtpFrom.Name = bv.axad(36066);
            this.dtpFrom.Size = new System.Drawing.Size(192, 26);
            this.dtpFrom.TabIndex = 1;
            this.dtpFrom.TabStop = false;
            // 
            // lblFrom
            // 
            this.lblFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblFrom.Location = new System.Drawing.Point(4, 14);
            this.lblFrom.Name = bv.axad(19499);
            this.lblFrom.Size = new System.Drawing.Size(90, 20);
            this.lblFrom.TabIndex = 47;
            this.lblFrom.Text = bv.axad(19499);
            this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnRefresh.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnRefresh.Image = (System.Drawing.Image)resources.GetObject(bv.axad(32819));
            this.btnRefresh.Location = new System.Drawing.Point(606, 12);
            this.btnRefresh.MaximumSize = new System.Drawing.Size(29, 24);
            this.btnRefresh.MinimumSize = new System.Drawing.Size(0, 24);
            this.btnRefresh.Name = bv.axad(32813);
            this.btnRefresh.Size = new System.Drawing.Size(29, 24);
            this.btnRefresh.TabIndex = 46;
            this.btnRefresh.TabStop = false;
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // gridHistory
            // 
            this.gridHistory.DataSource = this.historyView;
            this.gridHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridHistory.Location = new System.Drawing.Point(0, 0);
            this.gridHistory.MainView = this.viewHistory;
            this.gridHistory.Name = bv.axad(71097);
            this.gridHistory.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.lookupHistory1,
            this.lookupHistory3,
            this.lookupHistory2,
            this.lookupHistory4,
            this.lookupHistory5});
            this.gridHistory.Size = new System.Drawing.Size(685, 385);
            this.gridHistory.TabIndex = 0;
            this.gridHistory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewHistory});
            this.gridHistory.DoubleClick += new System.EventHandler(this.gridHistory_DoubleClick);
            // 
            // historyView
            // 
            this.historyView.Table = this.dsInventoryR1.PurchaseDetail;
            // 
            // dsInventoryR1
            // 
            this.dsInventoryR1.DataSetName = bv.axad(4993);
            this.dsInventoryR1.Locale = new System.Globalization.CultureInfo(bv.axad(5042));
            this.dsInventoryR1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // viewHistory
            // 
            this.viewHistory.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colHistory01,
            this.colHistory02,
            this.colHistory03,
            this.colHistory04,
            this.colHistory05,
            this.colHistory06,
            this.colHistory07,
            this.colHistory08,
            this.colHistory09,
            this.colHistory10,
            this.colHistory11,
            this.colHistory12,
            this.colHistory13,
            this.colHistory14,
            this.colHistory15,
            this.colHistory16,
            this.colHistory17,
            this.colHistory18,
            this.colHistory19});
            this.viewHistory.GridControl = this.gridHistory;
            this.viewHistory.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.viewHistory.Name = bv.axad(71082);
            this.viewHistory.OptionsBehavior.Editable = false;
            // 
            // colHistory01
            // 
            this.colHistory01.Caption = bv.axad(71072);
            this.colHistory01.FieldName = bv.axad(40268);
            this.colHistory01.Name = bv.axad(71072);
            this.colHistory01.Visible = true;
            this.colHistory01.VisibleIndex = 0;
            this.colHistory01.Width = 110;
            // 
            // colHistory02
            // 
            this.colHistory02.Caption = bv.axad(70738);
            this.colHistory02.DisplayFormat.FormatString = bv.axad(4328);
            this.colHistory02.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colHistory02.FieldName = bv.axad(98009);
            this.colHistory02.Name = bv.axad(70738);
            this.colHistory02.Visible = true;
            this.colHistory02.VisibleIndex = 1;
            this.colHistory02.Width = 81;
            // 
            // colHistory03
            // 
            this.colHistory03.Caption = bv.axad(70732);
            this.colHistory03.FieldName = bv.axad(4542);
            this.colHistory03.Name = bv.axad(70732);
            this.colHistory03.Visible = true;
            this.colHistory03.VisibleIndex = 2;
            this.colHistory03.Width = 93;
            // 
            // colHistory04
            // 
            this.colHistory04.Caption = bv.axad(4212);
            this.colHistory04.FieldName = bv.axad(4525);
            this.colHistory04.Name = bv.axad(70782);
            this.colHistory04.Visible = true;
            this.colHistory04.VisibleIndex = 3;
            this.colHistory04.Width = 175;
            // 
            // colHistory05
            // 
            this.colHistory05.Caption = bv.axad(70760);
            this.colHistory05.DisplayFormat.FormatString = bv.axad(19363);
            this.colHistory05.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colHistory05.FieldName = bv.axad(18322);
            this.colHistory05.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colHistory05.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colHistory05.Name = bv.axad(70760);
            this.colHistory05.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(18336), bv.axad(18112))});
            this.colHistory05.Visible = true;
            this.colHistory05.VisibleIndex = 4;
            this.colHistory05.Width = 71;
            // 
            // colHistory06
            // 
            this.colHistory06.Caption = bv.axad(70682);
            this.colHistory06.ColumnEdit = this.lookupHistory1;
            this.colHistory06.FieldName = bv.axad(18387);
            this.colHistory06.Name = bv.axad(70682);
            this.colHistory06.Visible = true;
            this.colHistory06.VisibleIndex = 5;
            // 
            // lookupHistory1
            // 
            this.lookupHistory1.AutoHeight = false;
            this.lookupHistory1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookupHistory1.DisplayMember = bv.axad(4525);
            this.lookupHistory1.Name = bv.axad(30058);
            this.lookupHistory1.NullText = "";
            this.lookupHistory1.ValueMember = bv.axad(4916);
            // 
            // colHistory07
            // 
            this.colHistory07.Caption = bv.axad(70676);
            this.colHistory07.DisplayFormat.FormatString = bv.axad(36638);
            this.colHistory07.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colHistory07.FieldName = bv.axad(18361);
            this.colHistory07.GroupFormat.FormatString = bv.axad(18363);
            this.colHistory07.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colHistory07.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colHistory07.Name = bv.axad(70676);
            this.colHistory07.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(36619), bv.axad(18112))});
            this.colHistory07.Visible = true;
            this.colHistory07.VisibleIndex = 6;
            // 
            // colHistory08
            // 
            this.colHistory08.Caption = bv.axad(70662);
            this.colHistory08.DisplayFormat.FormatString = bv.axad(18363);
            this.colHistory08.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colHistory08.FieldName = bv.axad(18336);
            this.colHistory08.GroupFormat.FormatString = bv.axad(18363);
            this.colHistory08.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colHistory08.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colHistory08.Name = bv.axad(70662);
            this.colHistory08.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(33350), bv.axad(18112))});
            this.colHistory08.Visible = true;
            this.colHistory08.VisibleIndex = 7;
            // 
            // colHistory09
            // 
            this.colHistory09.Caption = bv.axad(70704);
            this.colHistory09.ColumnEdit = this.lookupHistory2;
            this.colHistory09.FieldName = bv.axad(16761);
            this.colHistory09.Name = bv.axad(70704);
            this.colHistory09.Visible = true;
            this.colHistory09.VisibleIndex = 8;
            this.colHistory09.Width = 81;
            // 
            // lookupHistory2
            // 
            this.lookupHistory2.AutoHeight = false;
            this.lookupHistory2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookupHistory2.DisplayMember = bv.axad(4525);
            this.lookupHistory2.Name = bv.axad(18634);
            this.lookupHistory2.NullText = "";
            this.lookupHistory2.ValueMember = bv.axad(4916);
            // 
            // colHistory10
            // 
            this.colHistory10.Caption = bv.axad(70690);
            this.colHistory10.DisplayFormat.FormatString = bv.axad(19363);
            this.colHistory10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colHistory10.FieldName = bv.axad(93508);
            this.colHistory10.Name = bv.axad(70690);
            this.colHistory10.Visible = true;
            this.colHistory10.VisibleIndex = 9;
            this.colHistory10.Width = 85;
            // 
            // colHistory11
            // 
            this.colHistory11.Caption = bv.axad(70876);
            this.colHistory11.DisplayFormat.FormatString = bv.axad(19363);
            this.colHistory11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colHistory11.FieldName = bv.axad(18874);
            this.colHistory11.Name = bv.axad(70876);
            this.colHistory11.Visible = true;
            this.colHistory11.VisibleIndex = 10;
            // 
            // colHistory12
            // 
            this.colHistory12.Caption = bv.axad(70862);
            this.colHistory12.FieldName = bv.axad(36834);
            this.colHistory12.Name = bv.axad(70862);
            this.colHistory12.Visible = true;
            this.colHistory12.VisibleIndex = 14;
            this.colHistory12.Width = 94;
            // 
            // colHistory13
            // 
            this.colHistory13.Caption = bv.axad(70904);
            this.colHistory13.DisplayFormat.FormatString = bv.axad(36744);
            this.colHistory13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colHistory13.FieldName = bv.axad(36750);
            this.colHistory13.Name = bv.axad(70904);
            this.colHistory13.Visible = true;
            this.colHistory13.VisibleIndex = 15;
            this.colHistory13.Width = 142;
            // 
            // colHistory14
            // 
            this.colHistory14.Caption = bv.axad(70890);
            this.colHistory14.ColumnEdit = this.lookupHistory3;
            this.colHistory14.FieldName = bv.axad(18279);
            this.colHistory14.Name = bv.axad(70890);
            this.colHistory14.Visible = true;
            this.colHistory14.VisibleIndex = 13;
            // 
            // lookupHistory3
            // 
            this.lookupHistory3.AutoHeight = false;
            this.lookupHistory3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookupHistory3.DisplayMember = bv.axad(4525);
            this.lookupHistory3.Name = bv.axad(30014);
            this.lookupHistory3.NullText = "";
            this.lookupHistory3.ValueMember = bv.axad(4916);
            // 
            // colHistory15
            // 
            this.colHistory15.Caption = bv.axad(70884);
            this.colHistory15.DisplayFormat.FormatString = bv.axad(4328);
            this.colHistory15.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colHistory15.FieldName = bv.axad(16655);
            this.colHistory15.Name = bv.axad(70884);
            this.colHistory15.Visible = true;
            this.colHistory15.VisibleIndex = 11;
            // 
            // colHistory16
            // 
            this.colHistory16.Caption = bv.axad(70806);
            this.colHistory16.FieldName = bv.axad(114028);
            this.colHistory16.Name = bv.axad(70806);
            this.colHistory16.Visible = true;
            this.colHistory16.VisibleIndex = 12;
            // 
            // colHistory17
            // 
            this.colHistory17.Caption = bv.axad(70784);
            this.colHistory17.FieldName = bv.axad(59261);
            this.colHistory17.Name = bv.axad(70784);
            this.colHistory17.Visible = true;
            this.colHistory17.VisibleIndex = 16;
            // 
            // colHistory18
            // 
            this.colHistory18.Caption = bv.axad(70834);
            this.colHistory18.ColumnEdit = this.lookupHistory4;
            this.colHistory18.FieldName = bv.axad(18608);
            this.colHistory18.Name = bv.axad(70834);
            this.colHistory18.Visible = true;
            this.colHistory18.VisibleIndex = 17;
            // 
            // lookupHistory4
            // 
            this.lookupHistory4.AutoHeight = false;
            this.lookupHistory4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookupHistory4.DisplayMember = bv.axad(4525);
            this.lookupHistory4.Name = bv.axad(19204);
            this.lookupHistory4.NullText = "";
            this.lookupHistory4.ValueMember = bv.axad(4916);
            // 
            // colHistory19
            // 
            this.colHistory19.Caption = bv.axad(70828);
            this.colHistory19.ColumnEdit = this.lookupHistory5;
            this.colHistory19.FieldName = bv.axad(19265);
            this.colHistory19.Name = bv.axad(70828);
            this.colHistory19.Visible = true;
            this.colHistory19.VisibleIndex = 18;
            // 
            // lookupHistory5
            // 
            this.lookupHistory5.AutoHeight = false;
            this.lookupHistory5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookupHistory5.DisplayMember = bv.axad(4525);
            this.lookupHistory5.Name = bv.axad(29988);
            this.lookupHistory5.NullText = "";
            this.lookupHistory5.ValueMember = bv.axad(4916);
            // 
            // miscView1
            // 
            this.miscView1.AllowDelete = false;
            this.miscView1.AllowEdit = false;
            this.miscView1.AllowNew = false;
            this.miscView1.RowFilter = bv.axad(19432);
            this.miscView1.Sort = bv.axad(4916);
            this.miscView1.Table = this.dsCommon1.MiscTable;
            // 
            // miscView2
            // 
            this.miscView2.AllowDelete = false;
            this.miscView2.AllowEdit = false;
            this.miscView2.AllowNew = false;
            this.miscView2.RowFilter = bv.axad(19353);
            this.miscView2.Sort = bv.axad(4916);
            this.miscView2.Table = this.dsCommon1.MiscTable;
            // 
            // taxView
            // 
            this.taxView.AllowDelete = false;
            this.taxView.AllowEdit = false;
            this.taxView.AllowNew = false;
            this.taxView.Sort = bv.axad(4916);
            this.taxView.Table = this.dsCommon1.TaxTable;
            // 
            // vendorView2
            // 
            this.vendorView2.Sort = bv.axad(18157);
            this.vendorView2.Table = this.dsCommon1.Vendor;
            // 
            // historyViewR
            // 
            this.historyViewR.Table = this.dsInventoryR1.PurchaseDetailR;
            // 
            // FrmPurchaseCanPO
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(699, 471);
            this.Controls.Add(this.tabControl);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.helpProvider.SetHelpKeyword(this, bv.axad(915600));
            this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = (System.Drawing.Icon)resources.GetObject(bv.axad(4731));
            this.Name = bv.axad(1203401);
            this.helpProvider.SetShowHelp(this, true);
            this.Tag = bv.axad(723530);
            this.Text = bv.axad(491291);
            this.Activated += new System.EventHandler(this.FrmPurchaseCanPO_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmPurchaseCanPO_Closing);
            this.Load += new System.EventHandler(this.FrmPurchaseCanPO_Load);
            this.Shown += new System.EventHandler(this.FrmPurchaseCanPO_Shown);
            this.ResizeEnd += new System.EventHandler(this.FrmPurchaseCanPO_ResizeEnd);
            this.BackColorChanged += new System.EventHandler(this.FrmPurchaseCanPO_BackColorChanged);
            this.Enter += new System.EventHandler(this.FrmPurchaseCanPO_Activated);
            this.Move += new System.EventHandler(this.FrmPurchaseCanPO_Move);
            ((System.ComponentModel.ISupportInitialize)this.inventoryView).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.dsInventory1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.detailView).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPageOrder.ResumeLayout(false);
            this.panelOrder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.splitContainerControl2).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.purchaseView).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.splitContainerControl3).EndInit();
            this.splitContainerControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.tabDetail).EndInit();
            this.tabDetail.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.gridDetail).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.viewDetail).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.lookupDetail).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.memoDetail).EndInit();
            this.tabPageSecond.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.gridSecond).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.viewSecond).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.lookupSecond).EndInit();
            this.tabPageHeader.ResumeLayout(false);
            this.tabPageHeader.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.grpDelivery.ResumeLayout(false);
            this.grpDelivery.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.lookupDelivery.Properties).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.vendorView).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.dsCommon1).EndInit();
            this.tabPageHistory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.splitHistory).EndInit();
            this.splitHistory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.gridHistory).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.historyView).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.dsInventoryR1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.viewHistory).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.lookupHistory1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.lookupHistory2).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.lookupHistory3).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.lookupHistory4).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.lookupHistory5).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.miscView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.miscView2).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.taxView).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.vendorView2).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.historyViewR).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Sets things up in this order: vendor and buyer tables, colours, commands, lookup lists,
        /// reference queries, default dates, the history range, the toolbar, then saved form state
        /// and layouts. The splash progress is raised between the steps.
        /// </summary>
        private void FrmPurchaseCanPO_Load(object sender, System.EventArgs e)
        {
            // dsCommon1.Vendor must be filled here, because LoadPurchaseOrder looks vendors up
            // through vendorView, which wraps this table.
            generalPurpose.GetVendorTable(dsCommon1.Vendor);
            generalPurpose.GetCustomerTable(dsCommon1.Buyer);
            // The summary label colours come from the application settings and replace the
            // designer colours.
            lblSummary3.BackColor = FrmMain.pcButtonColor;
            lblSummary1.BackColor = FrmMain.pcButtonColor;
            lblSummary2.BackColor = FrmMain.pcButtonColor;
            lblSummary4.BackColor = FrmMain.pcButtonColor;
            lblSummary3.ForeColor = FrmMain.pcForeColor;
            lblSummary1.ForeColor = FrmMain.pcForeColor;
            lblSummary2.ForeColor = FrmMain.pcForeColor;
            lblSummary4.ForeColor = FrmMain.pcForeColor;
            groupBox2.BackColor = FrmMain.pcMainBackColor;
            grpDelivery.BackColor = FrmMain.pcMainBackColor;
            groupBox4.BackColor = FrmMain.pcMainBackColor;
            // All three commands share FrmMain.ConnectionDb. The cancel and header commands built
            // in PrepareCommands use ConnectionStd instead.
            this.cmdLookup = this.dbProvider.GetCommand();
            this.cmdDetail = this.dbProvider.GetCommand();
            this.cmdHistory = this.dbProvider.GetCommand();
            this.cmdLookup.Connection = FrmMain.ConnectionDb;
            this.cmdDetail.Connection = FrmMain.ConnectionDb;
            this.cmdHistory.Connection = FrmMain.ConnectionDb;
            FrmMain.SetGridViewFont(viewDetail);
            FrmMain.SetGridViewFont(viewSecond);
            FrmMain.SetGridViewFont(viewHistory);
            // The colDetail04 column is shown only when FrmMain.pbIsParallel is true.
            if (FrmMain.pbIsParallel)
            {
                colDetail04.Visible = true;
            }
            else
            {
                colDetail04.Visible = false;
            }
            // The designer makes txtHeader8 read-only. It becomes editable only when
            // FrmMain.pbIsCurrency is true.
            if (FrmMain.pbIsCurrency)
            {
                txtHeader8.ReadOnly = false;
            }
            FrmMain.SetComboBoxData(bv.axad(17597), listData16);
            generalPurpose.SetComboBoxData(bv.axad(30124), listData06);
            generalPurpose.SetComboBoxData(bv.axad(602601), listData22);
            // ArrayList.Clone is shallow. The items are shared, but each control gets its own list
            // object, so WinForms controls bound to them do not share one CurrencyManager
            // position.
            listData07 = (System.Collections.ArrayList)listData06.Clone();
            // cboDelivery receives five entries, each a translated word followed by a fixed
            // suffix, and starts on the first one.
            string word = FrmMain.GetWord(bv.axad(30139));
            cboDelivery.Items.Add(word + bv.axad(30141));
            cboDelivery.Items.Add(word + bv.axad(30128));
            cboDelivery.Items.Add(word + bv.axad(30135));
            cboDelivery.Items.Add(word + bv.axad(30122));
            cboDelivery.Items.Add(word + bv.axad(30121));
            cboDelivery.SelectedIndex = 0;
            FrmSplash.piProgress = 30;
            splash.Refresh();
            // Like the clones above, this gives cboHeader2 its own list object instead of the
            // shared FrmMain list.
            allocationList = (System.Collections.ArrayList)FrmMain.parlAllocation.Clone();
            FrmMain.SetComboBoxData(bv.axad(30117), listData10);
            FrmMain.SetComboBoxData(bv.axad(18272), listData01);
            FrmMain.SetComboBoxData(bv.axad(4617), listData11);
            FrmMain.SetComboBoxData(bv.axad(4617), listData12);
            FrmMain.SetComboBoxData(bv.axad(4617), listData14);
            FrmMain.SetComboBoxData(bv.axad(96524), listData08);
            FrmMain.SetComboBoxData(bv.axad(29784), listData17);
            FrmMain.SetComboBoxData(bv.axad(29778), listData19);
            FrmMain.SetComboBoxData(bv.axad(29777), listData20);
            FrmMain.SetComboBoxData(bv.axad(35232), listData21);
            // listData02 to listData04 are separate copies of listData01. listData02 feeds
            // lookupHistory3, and listData18, copied from listData17, feeds lookupHistory2.
            listData02 = (System.Collections.ArrayList)listData01.Clone();
            listData03 = (System.Collections.ArrayList)listData01.Clone();
            listData04 = (System.Collections.ArrayList)listData01.Clone();
            listData18 = (System.Collections.ArrayList)listData17.Clone();
            // An ArrayList raises no list-change events, so a combo or lookup bound to one shows
            // only the items present when DataSource is set. Every list bound here is filled
            // above.
            cboHeader2.DataSource = allocationList;
            cboHeader3.DataSource = listData06;
            cboOther1.DataSource = listData10;
            cboHeader4.DataSource = listData17;
            lookupHistory4.DataSource = listData19;
            lookupHistory5.DataSource = listData20;
            lookupHistory2.DataSource = listData18;
            lookupHistory1.DataSource = listData14;
            lookupHistory3.DataSource = listData02;
            // The first history lookup and both detail lookups share the one listData14 object.
            lookupDetail.DataSource = listData14;
            lookupSecond.DataSource = listData14;
            // PrepareCommands uses cmdDetail and cmdHistory, which are created a few lines above,
            // so it cannot run earlier.
            PrepareCommands();
            FrmSplash.piProgress = 40;
            splash.Refresh();
            // ExecuteReader needs an open connection. The state check avoids opening a connection
            // that is already open.
            if (FrmMain.ConnectionDb.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionDb.Open();
            }
            FrmSplash.piProgress = 60;
            splash.Refresh();
            // The lookup command text depends on FrmMain.psLanguage. In both variants
            // FrmMain.pszFalse is concatenated between the two fixed parts.
            if (FrmMain.psLanguage == bv.axad(4583))
            {
                this.cmdLookup.CommandText = bv.axad(96515) + FrmMain.pszFalse + bv.axad(29698);
            }
            else
            {
                this.cmdLookup.CommandText = bv.axad(96762) + FrmMain.pszFalse + bv.axad(29698);
            }
            // Rows that fail to convert are skipped silently. The reader must be closed before
            // cmdLookup is reused below.
            System.Data.Common.DbDataReader reader = this.cmdLookup.ExecuteReader();
            while (reader.Read())
            {
                try
                {
                    // Each row uses only its first two columns. Both are trimmed and used to build
                    // one AccTable.
                    tableList.Add(new AccTable(reader[0].ToString().Trim(), reader[1].ToString().Trim()));
                }
                catch
                {
                }
            }
            reader.Close();
            FrmSplash.piProgress = 75;
            splash.Refresh();
            // Both combos are bound only now, after the reader above has filled tableList.
            cboHeader1.DataSource = listData08;
            cboOther2.DataSource = tableList;
            this.cmdLookup.CommandText = bv.axad(29851);
            try
            {
                // A failed tax query is swallowed and leaves TaxTable empty.
                dsCommon1.TaxTable.Load(this.cmdLookup.ExecuteReader());
            }
            catch
            {
            }
            FrmSplash.piProgress = 80;
            splash.Refresh();
            if (FrmMain.ConnectionDb.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionDb.Open();
            }
            helpProvider.SetHelpKeyword(this, bv.axad(915600));
            // The connection is closed again here. Every later reader opens it on demand and
            // closes it afterwards.
            FrmMain.ConnectionDb.Close();
            splash.Refresh();
            FrmSplash.piProgress = 90;
            splash.Refresh();
            // All five date pickers start on FrmMain.pdDate, replacing the fixed date the designer
            // set.
            dtpDate1.Value = FrmMain.pdDate;
            dtpDate3.Value = FrmMain.pdDate;
            dtpDate2.Value = FrmMain.pdDate;
            dtpHeader.Value = FrmMain.pdDate;
            dtpOther.Value = FrmMain.pdDate;
            // The form starts with zero totals and an empty address list before any order is
            // loaded.
            ClearTotals();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // The history range starts on the first day of the month three months back. For
            // example, the 17th minus three months, minus (17 - 1) days, gives the 1st.
            DateTime startDate = FrmMain.pdDate.AddMonths(-3);
            startDate = startDate.AddDays((startDate.Day - 1) * -1);
            dtpFrom.Value = startDate;
            dtpTo.Value = FrmMain.pdDate;
            panelOrder.BringToFront();
            formBackColor = BackColor;
            checkBackColor = checkBox1.BackColor;
            // DisableAll is the idle toolbar state kept in toolbarState. Later
            // RefreshToolbar(toolbarState) calls return to it.
            toolbarState = LorveNiaEnum.RefreshToolbarText.DisableAll;
            RefreshToolbar(toolbarState);
            // Each tab page is selected once and then the first is restored, so every page's
            // controls are created before the user reaches them.
            tabControl.SelectedIndex = 1;
            tabControl.SelectedIndex = 0;
            tabDetail.SelectedTabPageIndex = 1;
            tabDetail.SelectedTabPageIndex = 0;
            // This is attached here rather than in the designer, so size changes made while the
            // form is first laid out do not reach the handler.
            this.SizeChanged += new System.EventHandler(this.FrmPurchaseCanPO_SizeChanged);
            // Runs after SizeChanged is attached, so any size change it makes goes through that
            // handler.
            generalPurpose.GetFormState(this);
            FrmSplash.piProgress = 99;
            splash.Refresh();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // Layouts are read from the registry only after columns, captions and visibility are
            // set, so saved user layouts win over the defaults.
            SaveRestoreLayout(false);
            if (!FrmMain.pbIsUpdateAC)
            {
                DisableRestrictedControls();
            }
            // When the main form reports a maximized state, controls are resized from the baseline
            // size captured in the constructor.
            if (FrmMain.pbIsMaximized)
            {
                generalPurpose.ControlsSizeGet(this, formWidth, formHeight);
            }
            // From here on SizeChanged may skip work while isResizing is set.
            isInitializing = false;
            FrmSplash.piProgress = 100;
            splash.Refresh();
            // The splash is disposed only after progress reaches 100, as the last visible step.
            splash.Dispose();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Used when FrmMain.pbIsUpdateAC is false. It locks two header combos and hides one detail
        /// column.
        /// </summary>
        private void DisableRestrictedControls()
        {
            cboHeader1.Enabled = false;
            cboOther2.Enabled = false;
            colSecond13.Visible = false;
        }

        /// <summary>
        /// Public, and called from the constructor right after InitializeComponent, so every
        /// caption is translated through FrmMain.GetWord before Load and Shown run. Many captions
        /// copy others, so the order of the assignments matters.
        /// </summary>
        public void LoadLabel()
        {
            lblPoNo.Text = FrmMain.GetWord(bv.axad(97142));
            lblDate1.Text = FrmMain.GetWord(bv.axad(553044));
            lblDate3.Text = FrmMain.GetWord(bv.axad(71533));
            lblAddress.Text = FrmMain.GetWord(bv.axad(96446));
            lblDate2.Text = FrmMain.GetWord(bv.axad(502671));
            lblSummary3.Text = FrmMain.GetWord(bv.axad(96426));
            lblSummary1.Text = FrmMain.GetWord(bv.axad(32687));
            lblSummary2.Text = FrmMain.GetWord(bv.axad(96428));
            lblSummary4.Text = FrmMain.GetWord(bv.axad(96422));
            lblHeader1.Text = FrmMain.GetWord(bv.axad(32349));
            lblHeader2.Text = FrmMain.GetWord(bv.axad(32343));
            lblHeader3.Text = FrmMain.GetWord(bv.axad(32329));
            lblHeader4.Text = FrmMain.GetWord(bv.axad(32323));
            lblHeader5.Text = FrmMain.GetWord(bv.axad(32325));
            lblHeader6.Text = FrmMain.GetWord(bv.axad(32383));
            lblHeader7.Text = FrmMain.GetWord(bv.axad(32369));
            lblHeader8.Text = FrmMain.GetWord(bv.axad(97112));
            lblHeader9.Text = FrmMain.GetWord(bv.axad(32316));
            lblHeader10.Text = FrmMain.GetWord(bv.axad(32365));
            lblOther1.Text = FrmMain.GetWord(bv.axad(32673));
            lblOther2.Text = FrmMain.GetWord(bv.axad(48694));
            lblOther3.Text = FrmMain.GetWord(bv.axad(97106));
            lblOther4.Text = FrmMain.GetWord(bv.axad(97108));
            lblRemark.Text = FrmMain.GetWord(bv.axad(32270));
            lblHeader11.Text = FrmMain.GetWord(bv.axad(97102));
            lblDelivery.Text = FrmMain.GetWord(bv.axad(32314));
            lblFrom.Text = FrmMain.GetWord(bv.axad(4762));
            lblTo.Text = FrmMain.GetWord(bv.axad(4764));
            tabPageOrder.Text = FrmMain.GetWord(bv.axad(32290));
            tabPageHeader.Text = FrmMain.GetWord(bv.axad(32292));
            tabPageHistory.Text = FrmMain.GetWord(bv.axad(32464));
            lblHeader12.Text = FrmMain.GetWord(bv.axad(48680));
            lblHeader13.Text = FrmMain.GetWord(bv.axad(48674));
            // These captions reuse already translated texts plus a fixed suffix, so they must be
            // set after the labels they copy.
            lblOther5.Text = lblHeader12.Text + bv.axad(31179);
            lblOther6.Text = lblHeader13.Text + bv.axad(31179);
            groupBox2.Text = FrmMain.GetWord(bv.axad(32454));
            grpDelivery.Text = FrmMain.GetWord(bv.axad(97146));
            groupBox4.Text = FrmMain.GetWord(bv.axad(32498));
            checkBox1.Text = FrmMain.GetWord(bv.axad(32310));
            chkOnTotal.Text = FrmMain.GetWord(bv.axad(32296));
            chkHeader.Text = FrmMain.GetWord(bv.axad(97148));
            toolTip.SetToolTip(checkBox1, FrmMain.GetWord(bv.axad(48884)));
            toolTip.SetToolTip(chkOnTotal, FrmMain.GetWord(bv.axad(48878)));
            toolTip.SetToolTip(grpDelivery, FrmMain.GetWord(bv.axad(32494)));
            // An empty translation falls back to a fixed caption, so the tab page never shows
            // blank text.
            string caption = FrmMain.GetWord(bv.axad(30982));
            if (string.IsNullOrEmpty(caption))
            {
                caption = bv.axad(31032);
            }
            xtraTabPage1.Text = caption;
            caption = FrmMain.GetWord(bv.axad(31019));
            if (string.IsNullOrEmpty(caption))
            {
                caption = bv.axad(31021);
            }
            tabPageSecond.Text = caption;
            // Grid column captions are translated next. colDetail15 and most colSecond captions
            // copy them, so these must be assigned first.
            colDetail01.Caption = FrmMain.GetWord(bv.axad(32410));
            colDetail02.Caption = FrmMain.GetWord(bv.axad(31181));
            colDetail03.Caption = FrmMain.GetWord(bv.axad(31076));
            colDetail05.Caption = FrmMain.GetWord(bv.axad(31006));
            colDetail06.Caption = FrmMain.GetWord(bv.axad(30992));
            colDetail04.Caption = FrmMain.GetWord(bv.axad(31175));
            colDetail07.Caption = FrmMain.GetWord(bv.axad(32383));
            colDetail08.Caption = FrmMain.GetWord(bv.axad(31225));
            colDetail09.Caption = FrmMain.GetWord(bv.axad(97124));
            colDetail10.Caption = FrmMain.GetWord(bv.axad(31098));
            colDetail11.Caption = FrmMain.GetWord(bv.axad(32369));
            colDetail12.Caption = FrmMain.GetWord(bv.axad(31219));
            colDetail13.Caption = FrmMain.GetWord(bv.axad(31221));
            colDetail14.Caption = FrmMain.GetWord(bv.axad(31215));
            colDetail17.Caption = FrmMain.GetWord(bv.axad(31064));
            colDetail15.Caption = colDetail02.Caption + bv.axad(31179);
            colSecond01.Caption = colDetail01.Caption;
            colSecond02.Caption = colDetail07.Caption;
            colSecond03.Caption = colDetail08.Caption;
            colSecond04.Caption = colDetail09.Caption;
            colSecond05.Caption = colDetail10.Caption;
            colSecond06.Caption = colDetail11.Caption;
            colSecond07.Caption = colDetail12.Caption;
            colSecond10.Caption = colDetail13.Caption;
            colSecond11.Caption = colDetail14.Caption;
            // These four second-grid captions get their own translations instead of copying a
            // detail caption.
            colSecond12.Caption = FrmMain.GetWord(bv.axad(32365));
            colSecond08.Caption = FrmMain.GetWord(bv.axad(32386));
            colSecond09.Caption = FrmMain.GetWord(bv.axad(97054));
            colSecond13.Caption = FrmMain.GetWord(bv.axad(31201));
            colSecond14.Caption = colDetail17.Caption;
            // History captions copy detail and label captions, so this block must stay after those
            // are assigned.
            colHistory01.Caption = lblPoNo.Text;
            colHistory02.Caption = lblDate1.Text;
            colHistory03.Caption = colDetail01.Caption;
            colHistory04.Caption = colDetail02.Caption;
            colHistory05.Caption = colSecond08.Caption;
            colHistory06.Caption = colDetail09.Caption;
            colHistory07.Caption = colDetail05.Caption;
            colHistory08.Caption = colDetail06.Caption;
            colHistory09.Caption = lblHeader11.Text;
            colHistory10.Caption = FrmMain.GetWord(bv.axad(912776));
            colHistory11.Caption = colSecond09.Caption;
            colHistory12.Caption = FrmMain.GetWord(bv.axad(47372));
            colHistory13.Caption = FrmMain.GetWord(bv.axad(47366));
            colHistory14.Caption = colDetail10.Caption;
            colHistory15.Caption = lblDate2.Text;
            colHistory16.Caption = FrmMain.GetWord(bv.axad(96446));
            colHistory17.Caption = FrmMain.GetWord(bv.axad(736066));
            colHistory18.Caption = FrmMain.GetWord(bv.axad(31060));
            colHistory19.Caption = FrmMain.GetWord(bv.axad(31054));
            // With FrmMain.pbFontChange set, the control sizes are saved through GeneralPurpose
            // once all captions are in place.
            if (FrmMain.pbFontChange)
            {
                generalPurpose.ControlsSizeSave(this, formWidth, formHeight);
            }
        }

        /// <summary>
        /// This is also wired to Enter. Re-running the tab logic refreshes the toolbar state and
        /// the status bar record count whenever the form regains focus.
        /// </summary>
        private void FrmPurchaseCanPO_Activated(object sender, System.EventArgs e)
        {
            // The tab logic runs first, so the toolbar and record count match the selected tab
            // before any resize work.
            tabControl_Click(sender, e);
            if (isResizing && !FrmMain.pbIsMaximized)
            {
                isResizing = false;
                // SizeChanged hides tabControl. The check below shows it again within the same
                // call.
                FrmPurchaseCanPO_SizeChanged(sender, e);
            }
            if (!tabControl.Visible)
            {
                tabControl.Visible = true;
            }
        }

        /// <summary>
        /// ODBC parameters are positional. The order of each Parameters.Add below must match the
        /// order of the placeholders in that command's text.
        /// </summary>
        private void PrepareCommands()
        {
            // cmdCancel and cmdPurchase run on FrmMain.ConnectionStd, unlike the three DbCommands
            // created in Load.
            cmdCancel.Connection = FrmMain.ConnectionStd;
            cmdPurchase.Connection = FrmMain.ConnectionStd;
            // Department-restricted users who are not supervisors get a command text with their
            // department number concatenated in. Everyone else gets the unfiltered text.
            if (FrmMain.pbDepartmentNo && !FrmMain.pbIsSupervisor)
            {
                cmdPurchase.CommandText = bv.axad(1202539) + FrmMain.pszDepartmentNo + bv.axad(90354);
            }
            else
            {
                cmdPurchase.CommandText = bv.axad(1203454);
            }
            // The order number parameter is NVarChar of size 15. LoadPurchaseOrder sets its value
            // under the same name.
            cmdPurchase.Parameters.Add(bv.axad(40268), System.Data.Odbc.OdbcType.NVarChar, 15);
            // A different command text is used when FrmMain.piDatabase is 1. The parameter set
            // below is the same for both.
            if (FrmMain.piDatabase == 1)
            {
                cmdDetail.CommandText = bv.axad(1203173);
                // This condition is the negation of the one above, so the same users get the
                // unfiltered history text. Restricted users get their department number
                // concatenated into it.
                if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor)
                {
                    cmdHistory.CommandText = bv.axad(1197372);
                }
                else
                {
                    cmdHistory.CommandText = bv.axad(1196290) + FrmMain.pszDepartmentNo + bv.axad(862219);
                }
            }
            else
            {
                cmdDetail.CommandText = bv.axad(1199397);
                if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor)
                {
                    cmdHistory.CommandText = bv.axad(1199988);
                }
                else
                {
                    cmdHistory.CommandText = bv.axad(1198956) + FrmMain.pszDepartmentNo + bv.axad(862219);
                }
            }
            // cmdDetail takes one string parameter of size 15, under the same name as
            // cmdPurchase's order number.
            dbProvider.SetParameter(cmdDetail, bv.axad(40268), System.Data.DbType.String, 15);
            // cmdHistory takes one boolean and two DateTime parameters. LoadHistory sets both
            // dates before every query.
            dbProvider.SetParameter(cmdHistory, bv.axad(57337), System.Data.DbType.Boolean, 0);
            dbProvider.SetParameter(cmdHistory, bv.axad(17551), System.Data.DbType.DateTime, 0);
            dbProvider.SetParameter(cmdHistory, bv.axad(17541), System.Data.DbType.DateTime, 0);
            // The history query's boolean parameter is fixed to true here and never changed
            // afterwards.
            cmdHistory.Parameters[bv.axad(57337)].Value = true;
            // The cancel parameters are added in this order: the employee id, the bit flag, the
            // date, the timestamp and the record id. The command text's placeholders must follow
            // the same order.
            cmdCancel.CommandText = bv.axad(1210153);
            cmdCancel.Parameters.Add(bv.axad(36834), System.Data.Odbc.OdbcType.NVarChar, 10);
            // The cancel command's bit parameter is fixed to false once. Only the other four
            // parameters are filled per save, in CancelOrder.
            cmdCancel.Parameters.Add(bv.axad(57337), System.Data.Odbc.OdbcType.Bit).Value = false;
            cmdCancel.Parameters.Add(bv.axad(17979), System.Data.Odbc.OdbcType.DateTime, 0);
            cmdCancel.Parameters.Add(bv.axad(36750), System.Data.Odbc.OdbcType.DateTime);
            cmdCancel.Parameters.Add(bv.axad(36886), System.Data.Odbc.OdbcType.Int);
        }

        /// <summary>
        /// Only every second BackColorChanged event is acted on. The first one only sets
        /// isToolbarPending. The second clears it, restores formBackColor and dispatches on
        /// FrmMain.pToolBar.
        /// </summary>
        private void FrmPurchaseCanPO_BackColorChanged(object sender, System.EventArgs e)
        {
            if (!isToolbarPending)
            {
                isToolbarPending = true;
                return;
            }
            isToolbarPending = false;
            // If the colour really differs, this assignment raises BackColorChanged again. That
            // nested event only re-arms isToolbarPending.
            this.BackColor = formBackColor;
            errorProvider.Clear();
            // Only RecordRestore and RecordSave do anything. Any other FrmMain.pToolBar value is
            // ignored once the colour has been restored.
            switch (FrmMain.pToolBar)
            {
                case LorveNiaEnum.TableMovementText.RecordRestore:
                    RestoreRecord();
                    return;
                case LorveNiaEnum.TableMovementText.RecordSave:
                    // The wait cursor is set for the whole save and reset when SaveRecord returns.
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    SaveRecord();
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// Puts the form into edit mode: only Save and Restore stay enabled. isChanging is cleared
        /// so an earlier change flag does not carry over.
        /// </summary>
        private void BeginEdit()
        {
            if (isEscaping)
                return;
            isChanging = false;
            isEditing = true;
            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
            // When editing starts, lblAddress is passed to GeneralPurpose.SetConfirmLabel.
            generalPurpose.SetConfirmLabel(lblAddress);
        }

        /// <summary>
        /// Runs the cancellation for the current header row inside a ReadCommitted transaction on
        /// ConnectionStd. On any failure, HandleError has already rolled back and the loaded order
        /// stays on screen.
        /// </summary>
        private void SaveRecord()
        {
            // This must be set before CancelOrder. HandleError turns it off, which skips both the
            // command and the commit.
            isSaveOk = true;
            // The header position is read before the transaction starts. It picks which header
            // row's record id CancelOrder receives.
            int position = this.BindingContext[purchaseView].Position;
            FrmMain.pdTimeStamp = generalPurpose.GetTimeStamp();
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // The transaction is kept in the static FrmMain.pTransaction. Both the commit below
            // and the rollback in HandleError read it from there.
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
            currentRow = (System.Data.DataRowView)this.BindingContext[purchaseView].Current;
            // ADO.NET refuses to run a command on a connection with a pending local transaction
            // unless the command is enlisted in it.
            cmdCancel.Transaction = FrmMain.pTransaction;
            // The record id comes from the header row at the binding position and is passed as an
            // object, so the ODBC parameter does the conversion.
            CancelOrder(purchaseView[position][bv.axad(36886)]);
            if (isSaveOk)
            {
                try
                {
                    FrmMain.pTransaction.Commit();
                }
                catch (System.Exception ex)
                {
                    // A failed commit goes through the same rollback and message path as a failed
                    // command.
                    HandleError(ex.Message);
                }
            }
            // The connection is closed on both success and failure.
            FrmMain.ConnectionStd.Close();
            // On failure the method stops here, so the loaded order, its totals and the toolbar
            // stay as they were.
            if (!isSaveOk)
                return;
            try
            {
                // Detail rows are cleared before header rows, the same order used in RestoreRecord
                // and LoadPurchaseOrder.
                detailView.Table.Clear();
            }
            catch
            {
            }
            try
            {
                purchaseView.Table.Clear();
            }
            catch
            {
            }
            // ClearTotals also empties the address list, which matches the now empty header.
            ClearTotals();
            isAdding = false;
            isEditing = false;
            // The toolbar goes back to the idle state kept in toolbarState.
            RefreshToolbar(toolbarState);
        }

        /// <summary>
        /// Fills the cancel parameters and runs the command only while isSaveOk is still true. Any
        /// exception rolls back through HandleError.
        /// </summary>
        private void CancelOrder(object recordId)
        {
            // Parameters are set by name, but they are sent by position in the order
            // PrepareCommands added them.
            cmdCancel.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            // Only the date part of the picker is sent, so the time of day is dropped.
            cmdCancel.Parameters[bv.axad(17979)].Value = dtpDate3.Value.Date;
            // This timestamp is taken in SaveRecord just before the transaction starts.
            cmdCancel.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
            // The record id is the value SaveRecord read from the header row at the binding
            // position.
            cmdCancel.Parameters[bv.axad(36886)].Value = recordId;
            try
            {
                if (isSaveOk)
                {
                    cmdCancel.ExecuteNonQuery();
                }
            }
            catch (System.Exception ex)
            {
                // A failed command goes to HandleError, which clears isSaveOk, so SaveRecord skips
                // the commit and keeps the order on screen.
                HandleError(ex.Message);
            }
        }

        /// <summary>
        /// Discards the loaded order without touching the database. It clears detail first, then
        /// header, and empties the address list.
        /// </summary>
        private void RestoreRecord()
        {
            try
            {
                dsInventory1.PurchaseDetail.Clear();
            }
            catch
            {
            }
            try
            {
                dsInventory1.Purchase.Clear();
            }
            catch
            {
            }
            // The address list is not bound to any view, so it has to be emptied by hand.
            lstAddress.Items.Clear();
            // Once the rows are gone, the header number boxes are reformatted. Empty text becomes
            // a formatted zero.
            FormatNumbers();
            RefreshToolbar(toolbarState);
        }

        /// <summary>
        /// Every toolbar change in this form goes through GeneralPurpose.RefreshColor, with the
        /// form, the wanted state and one fixed key.
        /// </summary>
        private void RefreshToolbar(LorveNiaEnum.RefreshToolbarText state)
        {
            this.generalPurpose.RefreshColor(this, state, bv.axad(96524));
        }

        /// <summary>
        /// The parent's BackColor is set to AliceBlue and straight back, which raises two
        /// BackColorChanged events on it. If the parent is already AliceBlue, the first assignment
        /// raises nothing.
        /// </summary>
        private void RefreshParentForm()
        {
            System.Drawing.Color parentColor = this.ParentForm.BackColor;
            this.ParentForm.BackColor = System.Drawing.Color.AliceBlue;
            // The saved colour is put back at once, so the parent ends with the colour it had
            // before.
            this.ParentForm.BackColor = parentColor;
        }

        private void FrmPurchaseCanPO_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Set back to true so the SizeChanged guard cannot skip work while the form closes.
            isInitializing = true;
            // The form state and grid layouts are saved while the controls still exist, before
            // Dispose below.
            generalPurpose.SaveFormState(this, formWidth, formHeight);
            SaveRestoreLayout(true);
            isAdding = false;
            isEditing = false;
            isChanging = false;
            // These static FrmMain fields are set before RefreshParentForm raises BackColorChanged
            // on the parent, so their values are already in place when that event runs.
            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionPurchaseCanPOP;
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            RefreshParentForm();
            // The form is disposed from inside its own Closing handler, after its state and
            // layouts have been saved.
            base.Dispose();
        }

        /// <summary>
        /// The registry key combines a fixed prefix, the form's Text and the view name. A different
        /// form caption therefore reads and writes a separate layout.
        /// </summary>
        private void SaveRestoreLayout(bool save)
        {
            if (save)
            {
                // Save runs in Closing and restore runs in Load. Both must see the same Text for a
                // layout to come back.
                this.viewDetail.SaveLayoutToRegistry(bv.axad(36935) + this.Text + this.viewDetail.Name);
                this.viewSecond.SaveLayoutToRegistry(bv.axad(36935) + this.Text + this.viewSecond.Name);
                this.viewHistory.SaveLayoutToRegistry(bv.axad(36935) + this.Text + this.viewHistory.Name);
            }
            else
            {
                this.viewDetail.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + this.viewDetail.Name);
                this.viewSecond.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + this.viewSecond.Name);
                this.viewHistory.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + this.viewHistory.Name);
            }
        }

        /// <summary>
        /// Attached to both viewDetail and viewSecond. Menus other than the group-panel menu are
        /// left unchanged.
        /// </summary>
        private void GridView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == DevExpress.XtraGrid.Views.Grid.GridMenuType.Group)
            {
                // This relies on the position of items in the grid library's group-panel menu. If
                // that menu's order changes, different items are disabled.
                e.Menu.Items[3].Enabled = false;
                e.Menu.Items[4].Enabled = false;
            }
        }

        private void tabControl_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // Tabs are recognised by the page Name, not by index.
            string tabName = tabControl.SelectedTab.Name;
            if (tabName != null)
            {
                if (tabName == bv.axad(16692))
                {
                    // Totals are recalculated only while editing. Otherwise the toolbar goes back
                    // to the saved state.
                    if (isAdding | isEditing)
                    {
                        RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
                        CalculateTotals();
                    }
                    else
                    {
                        RefreshToolbar(toolbarState);
                    }
                }
                else if (tabName == bv.axad(19491))
                {
                    // On the header tab, only Save and Restore stay enabled while editing.
                    // Otherwise every button is disabled.
                    if (isEditing)
                    {
                        RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
                    }
                    else
                    {
                        RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
                    }
                    // Coming to the header tab normalises its numeric boxes. Text that cannot be
                    // parsed becomes 0.
                    FormatNumbers();
                }
                else if (tabName == bv.axad(36593))
                {
                    // The history tab always disables the whole toolbar, even during an edit.
                    RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
                }
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            // The status bar count is refreshed after every tab click and every Activated or Enter
            // event.
            ShowRecordCount();
        }

        private void ShowRecordCount()
        {
            switch (tabControl.SelectedIndex)
            {
                // Tabs 0 and 1 both count header rows. Tab 2 counts history rows.
                case 0:
                    {
                        // The text is FrmMain.pszRecord, a fixed separator and the count formatted
                        // with FrmMain.pszNumberF. A tab index other than 0, 1 or 2 leaves the
                        // status label unchanged.
                        FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + bv.axad(4589) + purchaseView.Count.ToString(FrmMain.pszNumberF);
                        break;
                    }

                case 1:
                    {
                        FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + bv.axad(4589) + purchaseView.Count.ToString(FrmMain.pszNumberF);
                        break;
                    }

                case 2:
                    {
                        FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + bv.axad(4589) + historyView.Count.ToString(FrmMain.pszNumberF);
                        break;
                    }
            }
        }

        /// <summary>
        /// Replaces whatever was loaded with the order poNo. It fills the header pickers, rates and
        /// vendor address, then the detail lines. Editing starts only when no line has a positive
        /// quantity.
        /// </summary>
        private void LoadPurchaseOrder(string poNo)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // This checks the text box rather than poNo. Both callers pass txtPoNo.Text, so the
            // two match.
            if (string.IsNullOrEmpty(txtPoNo.Text))
            {
                return;
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                // Both tables are emptied before the query, so a missing order leaves a blank
                // screen rather than the previous order.
                dsInventory1.PurchaseDetail.Clear();
            }
            catch
            {
            }
            try
            {
                dsInventory1.Purchase.Clear();
            }
            catch
            {
            }
            // The order number reaches cmdPurchase as a parameter value, not as part of the
            // command text.
            cmdPurchase.Parameters[bv.axad(40268)].Value = poNo;
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                // A failed query is swallowed. The empty-result message below then covers both a
                // missing order and a load error.
                dsInventory1.Purchase.Load(cmdPurchase.ExecuteReader());
            }
            catch
            {
            }
            if (purchaseView.Count == 0)
            {
                // The message is a fixed text followed by the number that was searched for. The
                // standard connection is closed before returning.
                System.Windows.Forms.MessageBox.Show(bv.axad(1210252) + poNo, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                FrmMain.ConnectionStd.Close();
                return;
            }
            // At least one header row exists here, so the binding position points at the row the
            // bound controls show.
            int position = this.BindingContext[purchaseView].Position;
            if (position != -1)
            {
                try
                {
                    // Each group of fields has its own try, so a null or mistyped column only
                    // leaves that picker or box unchanged.
                    dtpDate1.Value = (DateTime)purchaseView[position][bv.axad(98009)];
                    dtpDate3.Value = (DateTime)purchaseView[position][bv.axad(17979)];
                }
                catch
                {
                }
                try
                {
                    // chkHeader is set here as well as through its binding. Its state decides
                    // whether CalculateTotals applies tax or the adjustment first.
                    txtHeader6.Text = purchaseView[position][bv.axad(20221)].ToString().Trim();
                    chkHeader.Checked = (bool)purchaseView[position][bv.axad(64495)];
                }
                catch
                {
                }
                try
                {
                    // dtpDate2, dtpHeader and dtpOther have no data binding. Their values come
                    // only from these reads.
                    dtpDate2.Value = (DateTime)purchaseView[position][bv.axad(16655)];
                }
                catch
                {
                }
                try
                {
                    dtpHeader.Value = (DateTime)purchaseView[position][bv.axad(57267)];
                }
                catch
                {
                }
                try
                {
                    dtpOther.Value = (DateTime)purchaseView[position][bv.axad(57256)];
                }
                catch
                {
                }
                try
                {
                    exchangeRate = (double)purchaseView[position][bv.axad(16723)];
                }
                catch
                {
                    exchangeRate = 0;
                }
                // A zero or unreadable rate is forced to 1, so the value is never 0 after a load.
                if (exchangeRate == 0)
                {
                    exchangeRate = 1;
                }
                try
                {
                    documentRate = (double)purchaseView[position][bv.axad(17250)];
                }
                catch
                {
                    // Unlike exchangeRate, a failed read resets this to 0.
                    documentRate = 0;
                }
                // DataView.Find searches the view's Sort column. vendorView is sorted on the same
                // key read from the header row here. -1 (vendor not in the list) shows no address.
                int vendor = vendorView.Find(purchaseView[position][bv.axad(18157)]);
                if (vendor != -1)
                {
                    // Moving the vendor binding position also updates txtHeader1, which is bound
                    // to vendorView.
                    this.BindingContext[vendorView].Position = vendor;
                    // ShowVendorAddress reads the position just set, so this call must follow the
                    // assignment above.
                    ShowVendorAddress();
                }
                else
                {
                    lstAddress.Items.Clear();
                }
                try
                {
                    // Cleared again, so only this order's lines are loaded below.
                    dsInventory1.PurchaseDetail.Clear();
                }
                catch
                {
                }
                // The detail query receives the same order number as the header query.
                cmdDetail.Parameters[bv.axad(40268)].Value = poNo;
                if (FrmMain.ConnectionDb.State == System.Data.ConnectionState.Closed)
                {
                    FrmMain.ConnectionDb.Open();
                }
                try
                {
                    // The detail lines come from ConnectionDb, while the header came from
                    // ConnectionStd.
                    dsInventory1.PurchaseDetail.Load(cmdDetail.ExecuteReader());
                }
                catch
                {
                }
                // ConnectionDb is closed right after the read, as in Load and LoadHistory.
                FrmMain.ConnectionDb.Close();
                // With no detail lines, totals are not recomputed and the form does not enter edit
                // mode.
                if (detailView.Count > 0)
                {
                    // Totals are computed before AcceptChanges. Any tax or adjustment values
                    // written back during an active edit then do not remain as pending row
                    // changes.
                    CalculateTotals();
                    detailView.Table.AcceptChanges();
                    // Any line with a positive quantity blocks the cancellation with a message,
                    // and the form stays out of edit mode.
                    if (HasQuantity())
                    {
                        // BeginEdit is not called on this branch, so the toolbar is not switched
                        // to Save and Restore.
                        System.Windows.Forms.MessageBox.Show(bv.axad(1210278), FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        BeginEdit();
                    }
                }
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Zero is formatted with the same format string CalculateTotals uses, so cleared and
        /// computed totals look alike.
        /// </summary>
        private void ClearTotals()
        {
            int zero = 0;
            txtSummary3.Text = zero.ToString(bv.axad(18363));
            txtSummary1.Text = zero.ToString(bv.axad(18363));
            txtSummary2.Text = zero.ToString(bv.axad(18363));
            txtSummary4.Text = zero.ToString(bv.axad(18363));
            // Because of this, a successful save leaves a blank address along with the zero
            // totals.
            lstAddress.Items.Clear();
        }

        /// <summary>
        /// Lists up to five vendor address lines, skipping empty fields; the last line joins two
        /// fields. isChanging is saved and restored so filling the list does not count as a user
        /// change.
        /// </summary>
        private void ShowVendorAddress()
        {
            bool wasChanging = isChanging;
            isChanging = false;
            int position = this.BindingContext[vendorView].Position;
            lstAddress.Items.Clear();
            // The vendor position must be valid and a header must be loaded. Otherwise the list
            // stays empty.
            if (!(position == -1) & purchaseView.Count > 0)
            {
                try
                {
                    // Each field has its own try, so a null or missing column skips only that
                    // line. For example, a vendor with address fields one and three filled and
                    // field two empty gets two entries.
                    if (!string.IsNullOrEmpty(vendorView[position][bv.axad(64258)].ToString().Trim()))
                    {
                        lstAddress.Items.Add(vendorView[position][bv.axad(64258)].ToString().Trim().TrimEnd());
                    }
                }
                catch
                {
                }

                try
                {
                    if (!string.IsNullOrEmpty(vendorView[position][bv.axad(64318)].ToString().Trim()))
                    {
                        lstAddress.Items.Add(vendorView[position][bv.axad(64318)].ToString().Trim().TrimEnd());
                    }
                }
                catch
                {
                }

                try
                {
                    if (!string.IsNullOrEmpty(vendorView[position][bv.axad(64308)].ToString().Trim()))
                    {
                        lstAddress.Items.Add(vendorView[position][bv.axad(64308)].ToString().Trim().TrimEnd());
                    }
                }
                catch
                {
                }

                try
                {
                    if (!string.IsNullOrEmpty(vendorView[position][bv.axad(64290)].ToString().Trim()))
                    {
                        lstAddress.Items.Add(vendorView[position][bv.axad(64290)].ToString().Trim().TrimEnd());
                    }
                }
                catch
                {
                }

                try
                {
                    if (!string.IsNullOrEmpty(vendorView[position][bv.axad(64292)].ToString().Trim()))
                    {
                        // This line is added only when its first field has text. The second field
                        // follows a fixed separator even when it is empty.
                        lstAddress.Items.Add(vendorView[position][bv.axad(64292)].ToString().Trim().TrimEnd() + bv.axad(64479) + vendorView[position][bv.axad(64464)].ToString().Trim().TrimEnd());
                    }
                }
                catch
                {
                }
            }
            // The caller's change flag is restored, whatever it was before the list was refilled.
            isChanging = wasChanging;
        }

        /// <summary>
        /// Returns true as soon as one detail row holds a positive double in the quantity column.
        /// Nulls and other types are skipped.
        /// </summary>
        private bool HasQuantity()
        {
            // Rows are checked in view order. Quantities 0, null and 2.5 return true at the third
            // row, and an empty view returns false.
            for (int i = 0; i < detailView.Count; i++)
            {
                try
                {
                    double quantity = (double)detailView[i][bv.axad(93508)];
                    if (quantity > 0)
                    {
                        return true;
                    }
                }
                catch
                {
                }
            }

            return false;
        }

        /// <summary>
        /// Recomputes tax, adjustment and grand totals from the detail lines and shows them in the
        /// four summary boxes. Rounding uses decimal, with FrmMain.piDecimal places and
        /// FrmMain.pMRound as the mode.
        /// </summary>
        private void CalculateTotals()
        {
            double freight = 0;
            double extraCharge = 0;
            double baseAmount;
            // The three fields are reset on each call, so repeated calls do not add up.
            totalAmount = 0;
            taxTotal = 0;
            adjustTotal = 0;
            // Lines with an amount of 0, or an amount that cannot be read, are skipped entirely.
            // No tax is read for them and nothing is written back.
            for (int i = 0; i < detailView.Count; i++)
            {
                double amount = 0;
                double lineRate = 0;
                double lineTax = 0;
                double lineAdjust = 0;
                double adjustRate = 0;
                try
                {
                    // Amount, tax rate and adjustment rate are read from each line. Any value that
                    // fails the cast to double stays 0.
                    amount = (double)detailView[i][bv.axad(18336)];
                }
                catch
                {
                }
                try
                {
                    lineRate = (double)detailView[i][bv.axad(16512)];
                }
                catch
                {
                }
                try
                {
                    adjustRate = (double)detailView[i][bv.axad(17250)];
                }
                catch
                {
                }
                if (amount != 0)
                {
                    totalAmount += amount;
                    // With chkHeader checked, the adjustment is taken from the amount first and
                    // tax is computed afterwards. Without it, tax comes first and the adjustment
                    // uses amount minus tax.
                    if (chkHeader.Checked)
                    {
                        // With an adjustment rate of 0, lineAdjust stays 0, but the tax below is
                        // still computed.
                        if (adjustRate != 0)
                        {
                            if (checkBox1.Checked)
                            {
                                // checkBox1 checked means the adjustment is added on top: 100 at 7
                                // gives 7, and the tax base is 107.
                                lineAdjust = Convert.ToDouble(System.Math.Round(Convert.ToDecimal(amount * adjustRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
                            }
                            else
                            {
                                // checkBox1 unchecked means the adjustment is already inside the
                                // amount: 107 at 7 gives 107 - 107 / 1.07 = 7, and the tax base
                                // stays 107.
                                lineAdjust = amount - Convert.ToDouble(System.Math.Round(Convert.ToDecimal(amount / (1 + adjustRate / 100)), FrmMain.piDecimal, FrmMain.pMRound));
                            }
                        }

                        adjustTotal += lineAdjust;
                        if (checkBox1.Checked)
                        {
                            baseAmount = amount + lineAdjust;
                        }
                        else
                        {
                            baseAmount = amount;
                        }

                        // A line without a tax rate keeps its stored tax value. Only computed tax
                        // is written back below.
                        if (lineRate != 0)
                        {
                            // Example: a base of 107 at rate 10 gives 10.7, rounded to
                            // FrmMain.piDecimal places with FrmMain.pMRound.
                            lineTax = Convert.ToDouble(System.Math.Round(Convert.ToDecimal(baseAmount * lineRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                        else
                        {
                            try
                            {
                                lineTax = (double)detailView[i][bv.axad(16555)];
                            }
                            catch
                            {
                            }
                        }

                        taxTotal += lineTax;
                        // Rows are changed only during an edit. EndEdit commits each row change in
                        // the DataView at once.
                        if (isAdding || isEditing)
                        {
                            if (lineRate != 0)
                            {
                                detailView[i][bv.axad(16555)] = lineTax;
                            }

                            // The adjustment is written even when it is 0, which replaces any
                            // stored value during an edit.
                            detailView[i][bv.axad(17172)] = lineAdjust;
                            detailView[i].EndEdit();
                        }
                    }
                    else
                    {
                        if (lineRate != 0)
                        {
                            // Here the tax base is the plain amount: 107 at rate 7 gives 7.49.
                            lineTax = Convert.ToDouble(System.Math.Round(Convert.ToDecimal(amount * lineRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                        else
                        {
                            try
                            {
                                lineTax = (double)detailView[i][bv.axad(16555)];
                            }
                            catch
                            {
                            }
                        }

                        taxTotal += lineTax;
                        if (adjustRate != 0)
                        {
                            if (checkBox1.Checked)
                            {
                                // Example: amount 107, tax 7 and rate 5 give (107 - 7) * 5 / 100 =
                                // 5.
                                lineAdjust = Convert.ToDouble(System.Math.Round(Convert.ToDecimal((amount - lineTax) * adjustRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
                            }
                            else
                            {
                                baseAmount = amount - lineTax;
                                // Example: amount 107, tax 7, rate 5 gives a base of 100, and 100
                                // - 100 / 1.05 is about 4.76 before rounding.
                                lineAdjust = Convert.ToDouble(System.Math.Round(Convert.ToDecimal(baseAmount - baseAmount / (1 + adjustRate / 100)), FrmMain.piDecimal, FrmMain.pMRound));
                            }
                        }

                        adjustTotal += lineAdjust;
                        if (isAdding || isEditing)
                        {
                            if (lineRate != 0)
                            {
                                detailView[i][bv.axad(16555)] = lineTax;
                            }

                            detailView[i][bv.axad(17172)] = lineAdjust;
                            detailView[i].EndEdit();
                        }
                    }
                }
            }

            try
            {
                // If the binding position is -1 or the value is null, the indexer or cast throws
                // and the charge stays 0.
                freight = (double)purchaseView[this.BindingContext[purchaseView].Position][bv.axad(20351)];
            }
            catch
            {
            }
            try
            {
                extraCharge = (double)purchaseView[this.BindingContext[purchaseView].Position][bv.axad(97922)];
            }
            catch
            {
            }
            // With chkOnTotal checked, the summed line adjustments are replaced by one value. It
            // is computed from (total - tax) at the header rate.
            if (chkOnTotal.Checked)
            {
                // Only the total shown changes. The per-line adjustments already written to the
                // rows stay as they are.
                double headerRate = 0;
                try
                {
                    // The header rate uses the same field key as the line adjustment rate, but it
                    // is read from the header row.
                    headerRate = (double)purchaseView[this.BindingContext[purchaseView].Position][bv.axad(17250)];
                }
                catch
                {
                }

                if (checkBox1.Checked)
                {
                    // Example: total 1070, tax 70 and header rate 5 give 1000 * 5 / 100 = 50.
                    adjustTotal = Convert.ToDouble(System.Math.Round(Convert.ToDecimal((totalAmount - taxTotal) * headerRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    baseAmount = totalAmount - taxTotal;
                    // Example: a base of 1000 at header rate 5 gives 1000 - 952.38, about 47.62,
                    // before rounding.
                    adjustTotal = Convert.ToDouble(System.Math.Round(Convert.ToDecimal(baseAmount - baseAmount / (1 + headerRate / 100)), FrmMain.piDecimal, FrmMain.pMRound));
                }
            }

            // Extra charge is always counted in the adjustment box, whichever mode is active.
            adjustTotal += extraCharge;
            // txtSummary3 shows the adjustment including the extra charge. txtSummary2 shows the
            // freight on its own.
            txtSummary3.Text = adjustTotal.ToString(bv.axad(18363));
            txtSummary2.Text = freight.ToString(bv.axad(18363));
            // Checked: the adjustment, which already includes extra, is added. Lines 1070, tax 70,
            // adjustment 50, extra 5, freight 10 give 1070 - 70 + 55 + 10 = 1065. Unchecked: the
            // adjustment is inside the amounts, so only freight and extra are added: 1070 - 70 +
            // 10 + 5 = 1015.
            if (checkBox1.Checked)
            {
                totalAmount = Convert.ToDouble(System.Math.Round(Convert.ToDecimal(totalAmount - taxTotal + adjustTotal + freight), FrmMain.piDecimal, FrmMain.pMRound));
            }
            else
            {
                totalAmount = Convert.ToDouble(System.Math.Round(Convert.ToDecimal(totalAmount - taxTotal + freight + extraCharge), FrmMain.piDecimal, FrmMain.pMRound));
            }

            // The tax box shows the sum of the line taxes, which is not rounded again.
            txtSummary1.Text = taxTotal.ToString(bv.axad(18363));
            txtSummary4.Text = totalAmount.ToString(bv.axad(18363));
            // Both grids show detailView, so both are refreshed to pick up the rewritten tax and
            // adjustment cells.
            gridDetail.RefreshDataSource();
            gridSecond.RefreshDataSource();
        }

        /// <summary>
        /// Re-formats header numbers with the common format. Empty or unparsable text becomes 0.
        /// </summary>
        private void FormatNumbers()
        {
            // double.Parse uses the current culture. Empty text or text such as "abc" becomes 0,
            // and a valid number is written back in the common format.
            double value;
            try
            {
                // txtHeader1 is bound to vendorView. The other five boxes are bound to
                // purchaseView.
                value = double.Parse(txtHeader1.Text);
            }
            catch
            {
                value = 0;
            }
            txtHeader1.Text = value.ToString(bv.axad(18363));

            try
            {
                value = double.Parse(txtHeader4.Text);
            }
            catch
            {
                value = 0;
            }
            txtHeader4.Text = value.ToString(bv.axad(18363));

            try
            {
                value = double.Parse(txtHeader6.Text);
            }
            catch
            {
                value = 0;
            }
            txtHeader6.Text = value.ToString(bv.axad(18363));

            try
            {
                value = double.Parse(txtHeader7.Text);
            }
            catch
            {
                value = 0;
            }
            txtHeader7.Text = value.ToString(bv.axad(18363));

            try
            {
                value = double.Parse(txtOther1.Text);
            }
            catch
            {
                value = 0;
            }
            txtOther1.Text = value.ToString(bv.axad(18363));

            try
            {
                value = double.Parse(txtOther2.Text);
            }
            catch
            {
                value = 0;
            }
            txtOther2.Text = value.ToString(bv.axad(18363));
        }

        private void tabPageHeader_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // The painting of the header tab is left to GeneralPurpose.PaintTab.
            generalPurpose.PaintTab(sender, e);
        }

        /// <summary>
        /// isSaveOk goes false first, so later steps in SaveRecord skip their work. A rollback that
        /// throws, for example because the transaction already ended, is ignored.
        /// </summary>
        private void HandleError(string message)
        {
            isSaveOk = false;
            try
            {
                FrmMain.pTransaction.Rollback();
            }
            catch
            {
            }
            // The message box appears after the rollback attempt, so it shows the exception text
            // and nothing more.
            System.Windows.Forms.MessageBox.Show(message, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
        }

        private void FrmPurchaseCanPO_SizeChanged(object sender, System.EventArgs e)
        {
            // While a maximize is being tracked after Load, the handler does nothing. Otherwise
            // tabControl is hidden until ResizeEnd or ShowTabs shows it again.
            if (isResizing && !isInitializing)
                return;
            tabControl.Visible = false;
            if (FrmMain.pbFontChange)
            {
                // With FrmMain.pbFontChange set, controls are resized from the baseline size taken
                // in the constructor.
                generalPurpose.ControlsSizeGet(this, formWidth, formHeight);
            }
            // Select(0, 0) clears the highlighted text combos show after a resize.
            cboHeader1.Select(0, 0);
            cboHeader2.Select(0, 0);
            cboHeader3.Select(0, 0);
            cboOther1.Select(0, 0);
            cboOther2.Select(0, 0);
            cboDelivery.Select(0, 0);
            cboHeader4.Select(0, 0);
            cboHeader5.Select(0, 0);
            cboOther3.Select(0, 0);
        }

        private void FrmPurchaseCanPO_ResizeEnd(object sender, System.EventArgs e)
        {
            // When the user finishes dragging, the tabs that SizeChanged hid are shown again.
            tabControl.Visible = true;
        }

        private void FrmPurchaseCanPO_Shown(object sender, System.EventArgs e)
        {
            // SizeChanged hides the tabs unless it returns early. The next line shows them either
            // way.
            FrmPurchaseCanPO_SizeChanged(sender, e);
            tabControl.Visible = true;
            // Setting DataSource to null and back forces the grid to rebind to detailView after
            // the form is first shown.
            gridDetail.DataSource = null;
            gridDetail.DataSource = detailView;
            // Focus starts in the order number box, ready for a lookup.
            txtPoNo.Select();
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // 0x112 is WM_SYSCOMMAND. 0xF120 is SC_RESTORE and 0xF030 is SC_MAXIMIZE; both record
            // the maximized state that the resize handlers read.
            if (m.Msg == 0x112)
            {
                // Masking with 0xFFF0 drops the low four bits, which Windows uses internally in
                // WM_SYSCOMMAND's wParam.
                bool isSizeCommand = ((int)m.WParam & 0xFFF0) == 0xF120 | ((int)m.WParam & 0xFFF0) == 0xF030;
                if (isSizeCommand)
                {
                    // Restore and maximize both clear the flag first, and only maximize sets it
                    // again. Other system commands leave it unchanged.
                    FrmMain.pbIsMaximized = false;
                    if (((int)m.WParam & 0xFFF0) == 0xF030)
                    {
                        FrmMain.pbIsMaximized = true;
                    }
                }
            }
            base.WndProc(ref m);
        }

        private void FrmPurchaseCanPO_Move(object sender, System.EventArgs e)
        {
            MoveState state = new MoveState();
            state.form = this;
            // While maximized and a resize is pending, moves are ignored and tabControl stays as
            // it is.
            if (FrmMain.pbIsMaximized && isResizing)
                return;
            // The guard above returns only when the form is maximized and a resize is pending. Any
            // other move clears the pending flag before the delayed show.
            isResizing = false;
            state.isMaximized = false;
            // The window state at the moment of the move goes to the worker, which stores it in
            // isResizing after the delay. A move that ends maximized therefore sets isResizing to
            // true, and later SizeChanged calls return early until Move or Activated clears it.
            if (WindowState == System.Windows.Forms.FormWindowState.Maximized)
            {
                state.isMaximized = true;
            }
            // A new thread is started for every Move event. It waits and then shows the tabs
            // without blocking the UI thread.
            System.Threading.Thread worker = new System.Threading.Thread(new System.Threading.ThreadStart(state.Run));
            worker.Start();
        }

        private void ShowTabsDelayed(bool maximized)
        {
            // The 200 ms sleep lets the move settle before the tabs are shown again. isResizing is
            // written here, from the worker thread.
            System.Threading.Thread.Sleep(200);
            isResizing = maximized;
            try
            {
                // Invoke marshals ShowTabs to the UI thread. It throws if the form's handle is
                // gone, which is caught and ignored.
                tabControl.Invoke(new System.Windows.Forms.MethodInvoker(ShowTabs));
            }
            catch
            {
            }
        }

        private void ShowTabs()
        {
            // Runs on the UI thread through Invoke, so touching tabControl here is allowed.
            tabControl.Visible = true;
        }

        private void viewDetail_TopRowChanged(object sender, System.EventArgs e)
        {
            // The scroll position can be copied by index because both grids show detailView sorted
            // ascending on the same field.
            viewSecond.TopRowIndex = viewDetail.TopRowIndex;
        }

        private void btnRefresh_Click(object sender, System.EventArgs e)
        {
            // The wait cursor covers the query and the record-count update.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            LoadHistory();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void LoadHistory()
        {
            // The round trip through the short date string drops the time of day. Both dates use
            // the current culture, so the round trip is consistent.
            DateTime dateFrom = System.DateTime.Parse(dtpFrom.Value.ToShortDateString());
            DateTime dateTo = System.DateTime.Parse(dtpTo.Value.ToShortDateString());
            // The upper bound is midnight after the To date, so the whole To day falls inside the
            // range.
            dateTo = dateTo.AddDays(1);
            // Both dates are set as parameter values before the query runs. The boolean was fixed
            // in PrepareCommands.
            cmdHistory.Parameters[bv.axad(17551)].Value = dateFrom;
            cmdHistory.Parameters[bv.axad(17541)].Value = dateTo;
            try
            {
                // Old rows are cleared, so a failed or empty query does not leave a previous range
                // on screen.
                dsInventoryR1.PurchaseDetail.Clear();
            }
            catch
            {
            }
            if (FrmMain.ConnectionDb.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionDb.Open();
            }
            try
            {
                // A failed query is swallowed and leaves the history grid empty.
                dsInventoryR1.PurchaseDetail.Load(cmdHistory.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionDb.Close();
            // The status bar count is updated after the load, because the grid now holds a
            // different number of rows.
            ShowRecordCount();
        }

        private void gridHistory_DoubleClick(object sender, System.EventArgs e)
        {
            // MousePosition is in screen coordinates, so it is converted to the grid's client
            // coordinates before the hit test.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = viewHistory.CalcHitInfo((sender as System.Windows.Forms.Control).PointToClient(System.Windows.Forms.Control.MousePosition));
            System.Data.DataRow row = viewHistory.GetDataRow(hitInfo.RowHandle);
            // A double-click outside a data row, such as on a header or empty area, gives no
            // DataRow and is ignored.
            if (row == null)
                return;
            // The order number is copied into txtPoNo, because LoadPurchaseOrder returns at once
            // when that box is empty.
            txtPoNo.Text = row[bv.axad(40268)].ToString();
            // The order tab is selected before loading, so the loaded order is what the user sees
            // next.
            tabControl.SelectedIndex = 0;
            LoadPurchaseOrder(txtPoNo.Text);
        }

        private void btnFind_Click(object sender, System.EventArgs e)
        {
            // The text is passed as typed. An empty box makes LoadPurchaseOrder return without
            // running a query.
            LoadPurchaseOrder(txtPoNo.Text);
        }

        /// <summary>
        /// Carries the form and the maximized flag to the worker thread started from Move.
        /// </summary>
        private sealed class MoveState
        {
            public bool isMaximized;
            public FrmPurchaseCanPO form;

            /// <summary>
            /// Runs on the worker thread and only forwards to the form, which does the delay and
            /// the marshalling back to the UI thread.
            /// </summary>
            public void Run()
            {
                form.ShowTabsDelayed(isMaximized);
            }
        }
    }
}
