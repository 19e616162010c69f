#region Using

//------- System References -------//
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Data.Odbc;
using System.Windows.Forms;
using DevExpress.XtraEditors;

#endregion

namespace LorveNia
{
    public partial class FrmPurchaseReq
        : MDIForm
    {
        #region *** Variables ***

        #region *** Objects ***

        /// <summary>
        /// Built by a field initializer, so it exists before the constructor body runs and before
        /// InitializeComponent.
        /// </summary>
        private ErrorProvider errorProvider = new ErrorProvider();
        /// <summary>
        /// Assigned and shown at the very start of the constructor, before any designer controls
        /// are built, so it stays on screen while the form loads.
        /// </summary>
        private FrmSplash splash;

        //Repository
        private RepAccount repAccount = new RepAccount();

        //commands object
        private OdbcCommand odbcCommand1 = new OdbcCommand();
        private OdbcCommand odbcCommand2 = new OdbcCommand();
        private OdbcCommand odbcCommand3 = new OdbcCommand();
        private OdbcCommand odbcCommand4 = new OdbcCommand();
        private OdbcCommand odbcCommand5 = new OdbcCommand();
        private OdbcCommand odbcCommand6 = new OdbcCommand();
        private OdbcCommand odbcCommand7 = new OdbcCommand();
        private OdbcCommand odbcCommand8 = new OdbcCommand();
        private OdbcCommand odbcCommand9 = new OdbcCommand();
        private OdbcCommand odbcCommand10 = new OdbcCommand();
        private OdbcCommand odbcCommand11 = new OdbcCommand();
        private OdbcCommand odbcCommand12 = new OdbcCommand();
        private OdbcCommand odbcCommand13 = new OdbcCommand();
        private OdbcCommand odbcCommand14 = new OdbcCommand();
        private OdbcCommand odbcCommand15 = new OdbcCommand();
        private OdbcCommand odbcCommand16 = new OdbcCommand();
        private OdbcCommand odbcCommand17 = new OdbcCommand();

        //dataset
        private OdbcDataReader dataReader;

        //ToolTip
        private ToolTip toolTip = new ToolTip();

        //others runtime variables
        private LorveNiaEnum.RefreshToolbarText refreshToolbarText;

        private Color color1;
        private Color color2;

        /// <summary>
        /// Declared here, but no code in this class assigns or reads it.
        /// </summary>
        private DataRowView currentRowView;
        /// <summary>
        /// Created by a field initializer so that the constructor can wrap it in popup and attach
        /// handlers to its viewPopup and gridPopup members.
        /// </summary>
        private PopupDataGridUM popupGrid = new PopupDataGridUM();
        /// <summary>
        /// Set in the constructor from popupGrid, so it is null until construction reaches that
        /// step.
        /// </summary>
        private Popup popup;
        private GeneralPurpose generalPurpose = new GeneralPurpose();
        #endregion

        #region *** Dialog Results ***

        private bool bFlag1 = false;
        private bool bFlag2 = false;
        private bool bFlag3 = false;
        private bool bFlag4 = false;
        private bool bFlag5 = false;
        private bool bFlag6 = false;
        private bool bFlag7 = false;
        private bool bFlag8 = false;
        private bool bFlag9 = false;
        private bool bFlag10 = false;
        private bool bFlag11 = false;
        private bool bFlag12 = false;
        private bool bFlag13 = false;
        /// <summary>
        /// Only this flag starts as true; all other bFlag fields start as false.
        /// </summary>
        private bool bFlag14 = true;
        private bool bFlag15 = false;
        private bool bFlag16 = false;
        private int iValue1;
        private int iValue2;
        /// <summary>
        /// Together with originalWidth, records the form's size right after InitializeComponent and
        /// LoadLabel have run, before the form is shown.
        /// </summary>
        private int originalHeight;
        private int originalWidth;
        private int iValue3;
        private int iValue4;
        /// <summary>
        /// Kept equal to the binding position of dvDetailEdit by dvDetailEdit_PositionChanged, so
        /// other code can read the current detail row without querying the BindingContext.
        /// </summary>
        private int detailEditPosition;
        private int iValue5;
        private string sValue1;
        private string sValue2;
        /// <summary>
        /// Unlike sValue1 and sValue2, this field and sValue4 start non-null, so string members can
        /// be called on them before any assignment without a NullReferenceException.
        /// </summary>
        private string sValue3 = "";
        private string sValue4 = "";
        private System.Windows.Forms.DialogResult dialogResult;
        /// <summary>
        /// Every list field is allocated here, so none of them is null at any point in the form's
        /// life.
        /// </summary>
        private System.Collections.ArrayList list1 = new System.Collections.ArrayList();
        private System.Collections.ArrayList list2 = new System.Collections.ArrayList();
        private System.Collections.ArrayList list3 = new System.Collections.ArrayList();
        private System.Collections.ArrayList list4 = new System.Collections.ArrayList();
        private System.Collections.ArrayList list5 = new System.Collections.ArrayList();
        private System.Collections.ArrayList list6 = new System.Collections.ArrayList();
        private System.Collections.ArrayList list7 = new System.Collections.ArrayList();
        private System.Collections.ArrayList list8 = new System.Collections.ArrayList();
        private System.Collections.ArrayList list9 = new System.Collections.ArrayList();
        private System.Collections.ArrayList list10 = new System.Collections.ArrayList();
        private System.Collections.ArrayList list11 = new System.Collections.ArrayList();
        private System.Collections.ArrayList list12 = new System.Collections.ArrayList();
        private System.Collections.ArrayList list13 = new System.Collections.ArrayList();
        private System.Collections.ArrayList list14 = new System.Collections.ArrayList();
        private System.Collections.ArrayList list15 = new System.Collections.ArrayList();
        private System.Collections.ArrayList list16 = new System.Collections.ArrayList();
        private System.Collections.ArrayList list17 = new System.Collections.ArrayList();
        private System.Collections.ArrayList list18 = new System.Collections.ArrayList();
        private System.Collections.ArrayList list19 = new System.Collections.ArrayList();
        #endregion

        #region *** Readers ***

        #endregion

        #region *** Streams ***

        /// <summary>
        /// Both streams are created with the form and disposed in Dispose when disposing is true.
        /// </summary>
        private System.IO.MemoryStream memoryStream1 = new System.IO.MemoryStream();
        private System.IO.MemoryStream memoryStream2 = new System.IO.MemoryStream();

        #endregion
        #endregion

        #region *** Form Controls ***
        private System.Windows.Forms.HelpProvider helpProvider1;
        /// <summary>
        /// Its SelectedIndex decides whether ProcessCmdKey moves focus on Escape.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private AccPanel panel1;
        /// <summary>
        /// Receives focus when Escape is pressed on the first tab page.
        /// </summary>
        private System.Windows.Forms.ComboBox cboDepartment;
        private System.Windows.Forms.Label lblDepartment;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblJVNo;
        private dsCommon dsCommon;
        private System.Data.DataView dvDepartment;
        private System.Data.DataView dvLabel;
        private System.Data.DataView dvMainT;
        private dsInventory dsInventory;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Data.DataView dvDetail;
        private System.Windows.Forms.Label lblStatus;
        private System.Data.DataView dvSaveFormat;
        private System.Windows.Forms.Label Label12;
        private System.Windows.Forms.CheckBox chkUseRef;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.ComboBox cboCompany;
        private System.Windows.Forms.ComboBox cboSite;
        private System.Windows.Forms.ComboBox cboProject;
        private System.Windows.Forms.ComboBox cboForm;
        private System.Windows.Forms.Label lblReason;
        private System.Windows.Forms.Label lblRefDocNo;
        private System.Windows.Forms.ComboBox cboUserName;
        private System.Windows.Forms.Label lblForm;
        private System.Data.DataView dvForm;
        private System.Windows.Forms.Button btnSchange;
        private System.Windows.Forms.DateTimePicker dtpStartDate;
        private System.Windows.Forms.DateTimePicker dtpEndDate;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.Label lblStartDate;
        private DevExpress.XtraGrid.GridControl dgBill;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvBill;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvBillDetail;
        private DevExpress.XtraGrid.Columns.GridColumn grdDgcStatus;
        private DevExpress.XtraGrid.Columns.GridColumn grdDgcRefNo;
        private DevExpress.XtraGrid.Columns.GridColumn grdDgcDocDate;
        private DevExpress.XtraGrid.Columns.GridColumn grdDgcDocNo;
        private DevExpress.XtraGrid.Columns.GridColumn grdDgcCompany;
        private DevExpress.XtraGrid.Columns.GridColumn grdDgcSite;
        private DevExpress.XtraGrid.Columns.GridColumn grdDgcProject;
        private DevExpress.XtraGrid.Columns.GridColumn grdDgcDepartment;
        private DevExpress.XtraGrid.Columns.GridColumn grdDgcReqBy;
        private DevExpress.XtraGrid.Columns.GridColumn grdDgcForm;
        private DevExpress.XtraGrid.Columns.GridColumn grdDgcReason;
        private DevExpress.XtraGrid.Columns.GridColumn grdDgcQtyRcv;
        private DevExpress.XtraGrid.Columns.GridColumn grdDgcItem;
        private DevExpress.XtraGrid.Columns.GridColumn grdDgcQtyOutStand;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit grdDgrDepartment;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit grdDgrUserName;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit grdDgrProject;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit grdDgrSite;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit grdDgrSaveFormat;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraGrid.GridControl dgDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvDetail;
        private DevExpress.XtraGrid.Columns.GridColumn grdDglAcCode;
        private DevExpress.XtraGrid.Columns.GridColumn grdDglDocUom;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit grdDgeAmount;
        private DevExpress.XtraGrid.Columns.GridColumn grdDglAmount;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit grdDgeQtyBy;
        private DevExpress.XtraGrid.Columns.GridColumn grdDglQtyBy;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit grdDgeUnitPrice;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit grdDgeDescription;
        private DevExpress.XtraGrid.Columns.GridColumn grdDglDueDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit grdDgrAccCode;
        private System.Data.DataView dvMain;
        private dsInventoryR dsInventoryR;
        private System.Data.DataView dvSaveRefDoc;
        private System.Data.DataView dvUOM;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit grdDgeDueDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit grdDgeRemarks;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Label lblForSearchResult;
        private System.Data.DataView dvDocUOM;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Data.DataView dvWaitBy;
        private System.Windows.Forms.CheckBox chkWait;
        private System.Windows.Forms.ComboBox cboWait;
        private DevExpress.XtraGrid.Columns.GridColumn grdDglWait;
        private RepositoryItemCustomGridLookUpEdit grdDgrWaitBy;
        private CustomGridView grvWaitBy;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit grdDgrCheckEdit;
        /// <summary>
        /// The constructor hooks dvLookUP_PositionChanged to this view's binding position.
        /// </summary>
        private System.Data.DataView dvLookUP;
        /// <summary>
        /// Its binding position is copied into detailEditPosition each time it changes.
        /// </summary>
        private System.Data.DataView dvDetailEdit;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraGrid.GridControl dgReference;
        private System.Data.DataView dataView1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private System.Windows.Forms.PictureBox picAttach;
        private System.Windows.Forms.Label lblAttach;
        private System.Windows.Forms.ComboBox cboAttach;
        private DevExpress.XtraGrid.Columns.GridColumn grdDglTempCol;
        private DevExpress.XtraGrid.Columns.GridColumn grdDglColPO;
        #endregion

        #region *** Additional Constructor ***
        /// <summary>
        /// Disposed in Dispose only when it is non-null and disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// ProcessCmdKey sets this to true only for the duration of cboDepartment.Select() and then
        /// clears it. It is therefore true exactly while that call runs, including any focus events
        /// it raises.
        /// </summary>
        private bool imbFirstTime;
        #endregion

        #region *** Form Variable ***
        private string imsSearchText;
        private bool imeFlag;
        #endregion

        #region *** Constructor ***

        /// <summary>
        /// Work runs in a fixed order. The splash appears first, then the designer controls and
        /// labels are built, then the size and colour are recorded. After that the popup, column
        /// formats, binding handlers and help file are wired. Most fields used after
        /// InitializeComponent have no initializer, so that wiring has to come after it.
        /// </summary>
        public FrmPurchaseReq()
        {
            // Shown before InitializeComponent. Without DoEvents, the splash would not paint until
            // the constructor returned, because it runs on the same UI thread.
            splash = new FrmSplash();
            splash.Show();
            System.Windows.Forms.Application.DoEvents();

            // piProgress is static on FrmSplash, so it is set on the type and then Refresh redraws
            // the instance. The steps go 5, then 10.
            FrmSplash.piProgress = 5; splash.Refresh();

            // Creates the controls, data views and grid columns that the rest of the constructor
            // uses. Moving any of the later steps above this call would make them reach unassigned
            // fields.
            InitializeComponent();

            // Runs after InitializeComponent, so the labels it loads find their controls already
            // created.
            LoadLabel();

            //Set Background Colour
            this.BackColor = FrmMain.pcSkillColor;
            // Captured after layout and labels are loaded but before the form is shown, so these
            // values are the starting size rather than any size set later by the user or the MDI
            // parent.
            originalWidth = base.Width;
            originalHeight = base.Height;

            // Second and last progress step set in this constructor.
            FrmSplash.piProgress = 10; splash.Refresh();

            // Binds the popup container to the grid that was created at field initialization.
            popup = new Popup(popupGrid);
            // Amount and QtyBy in the detail grid share one format string from FrmMain. The
            // received and outstanding quantity columns further down use a different FrmMain
            // format.
            grdDglAmount.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            grdDglQtyBy.DisplayFormat.FormatString = FrmMain.pszNumberF0;

            //This is to update the grid as long as user scrolls the position
            this.BindingContext[dvDetailEdit].PositionChanged +=
            new System.EventHandler(this.dvDetailEdit_PositionChanged);

            // Keyboard and double-click handling for the popup grid is attached here, once, in the
            // constructor. Attaching it again elsewhere would make each handler fire more than
            // once per event.
            popupGrid.viewPopup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FilterPopup_KeyDown);
            popupGrid.gridPopup.DoubleClick += new System.EventHandler(this.FilterPopup_DoubleClick);

            // These two header-grid quantity columns use FrmMain.pszNumberF, not the format used
            // for the detail amount and quantity.
            grdDgcQtyRcv.DisplayFormat.FormatString = FrmMain.pszNumberF;
            grdDgcQtyOutStand.DisplayFormat.FormatString = FrmMain.pszNumberF;

            // Points the help provider at the application-wide help file path held by FrmMain.
            helpProvider1.HelpNamespace = FrmMain.pszHelpFile;
            // Attached last, after InitializeComponent, for the same reason as the dvDetailEdit
            // handler above.
            this.BindingContext[dvLookUP].PositionChanged +=
           new System.EventHandler(this.dvLookUP_PositionChanged);
        }

        /// <summary>
        /// Reads the position from the BindingContext rather than from the sender, so the stored
        /// value always matches the BindingContext entry for dvDetailEdit. When the view is empty,
        /// the currency manager reports -1 and that value is stored.
        /// </summary>
        private void dvDetailEdit_PositionChanged(object sender, System.EventArgs e)
        {
            this.detailEditPosition = this.BindingContext[dvDetailEdit].Position;
            
        }
        #endregion

        #region *** To add a KeyDown ***
        /// <summary>
        /// Every path ends in base.ProcessCmdKey, so Escape is never consumed here. Key handling
        /// continues normally after the focus change.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // keyData includes modifier bits, so the test below matches plain Escape only. For
            // example, Shift+Escape is Keys.Escape combined with Keys.Shift, which does not equal
            // Keys.Escape and goes straight to the base call.
            Keys a = keyData; 
            if (a == System.Windows.Forms.Keys.Escape)
            {
                // Example: Escape with tab index 0 selected moves focus to cboDepartment. With tab
                // index 1 selected, the else branch passes the key to the base class and nothing
                // else happens.
                if (tabControl1.SelectedIndex == 0)
                {
                    // The flag is raised before Select and cleared right after, so it is only true
                    // while the focus change is in progress.
                    this.imbFirstTime = true;
                    cboDepartment.Select();
                    imbFirstTime = false;
                }
                else
                {
                    // This returns the same result as the final return; the branch exists only so
                    // that other tab pages skip the focus change.
                    return base.ProcessCmdKey(ref msg, keyData);
                }
            }

            // Reached by non-Escape keys and by Escape on the first tab after focus has moved.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
        #region *** Dispose ***
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned streams and components are released only on an explicit dispose. Finalizer
            // calls, where disposing is false, skip straight to the base class.
            if (disposing)
            {
                // Both streams are field-initialized, so they are never null here and need no null
                // check.
                memoryStream1.Dispose();
                memoryStream2.Dispose();
                // components may be null, so it is checked before disposing.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Called on every path, whether disposing is true or false, so the base form always
            // releases its own resources.
            base.Dispose(disposing);
        }
        #endregion

    }
}
