/*
 * Declares the state and startup wiring of a sales form derived from MDIForm: ODBC command
 * objects, ArrayLists, mode flags, remembered binding positions, a report object and the designer
 * controls (tabs, combo boxes, date pickers, DevExpress grids and data views). The constructor
 * shows a splash screen, runs three setup calls, then applies date and number formats from FrmMain
 * to grid columns and subscribes the event handlers. Position changes on dvList and dataView6 are
 * copied into PosList and PosDetail, so other code can read the current rows from plain fields.
 * ProcessCmdKey sends focus to comboBox1 when Escape is pressed on the first tab, and Dispose
 * releases the two memory streams with the designer components.
 */
using System;
using System.IO;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Controls;
using LorveNia;

namespace LorveNia
{
    /// <summary>Summary description for FrmSalesDemoRT.</summary>
    public partial class FrmSalesDemoRT : MDIForm
    {
        /// <summary>
        /// Created by a field initialiser, so it exists before the constructor body runs any setup
        /// call.
        /// </summary>
        ErrorProvider piError = new ErrorProvider();
        /// <summary>
        /// The report object is also built at field initialisation, before the constructor body
        /// runs.
        /// </summary>
        DevExpress.XtraReports.UI.XtraReport rptReport = new DevExpress.XtraReports.UI.XtraReport();

        /// <summary>
        /// Each of these fifty-six commands is built with no command text and no connection, so any
        /// code that uses one must set both before executing it.
        /// </summary>
        OdbcCommand odbcCommand1 = new OdbcCommand();
        OdbcCommand odbcCommand2 = new OdbcCommand();
        OdbcCommand odbcCommand3 = new OdbcCommand();
        OdbcCommand odbcCommand4 = new OdbcCommand();
        OdbcCommand odbcCommand5 = new OdbcCommand();
        OdbcCommand odbcCommand6 = new OdbcCommand();
        OdbcCommand odbcCommand7 = new OdbcCommand();
        OdbcCommand odbcCommand8 = new OdbcCommand();
        OdbcCommand odbcCommand9 = new OdbcCommand();
        OdbcCommand odbcCommand10 = new OdbcCommand();
        OdbcCommand odbcCommand11 = new OdbcCommand();
        OdbcCommand odbcCommand12 = new OdbcCommand();
        OdbcCommand odbcCommand13 = new OdbcCommand();
        OdbcCommand odbcCommand14 = new OdbcCommand();
        OdbcCommand odbcCommand15 = new OdbcCommand();
        OdbcCommand odbcCommand16 = new OdbcCommand();
        OdbcCommand odbcCommand17 = new OdbcCommand();
        OdbcCommand odbcCommand18 = new OdbcCommand();
        OdbcCommand odbcCommand19 = new OdbcCommand();
        OdbcCommand odbcCommand20 = new OdbcCommand();
        OdbcCommand odbcCommand21 = new OdbcCommand();
        OdbcCommand odbcCommand22 = new OdbcCommand();
        OdbcCommand odbcCommand23 = new OdbcCommand();
        OdbcCommand odbcCommand24 = new OdbcCommand();
        OdbcCommand odbcCommand25 = new OdbcCommand();
        OdbcCommand odbcCommand26 = new OdbcCommand();
        OdbcCommand odbcCommand27 = new OdbcCommand();
        OdbcCommand odbcCommand28 = new OdbcCommand();
        OdbcCommand odbcCommand29 = new OdbcCommand();
        OdbcCommand odbcCommand30 = new OdbcCommand();
        OdbcCommand odbcCommand31 = new OdbcCommand();
        OdbcCommand odbcCommand32 = new OdbcCommand();
        OdbcCommand odbcCommand33 = new OdbcCommand();
        OdbcCommand odbcCommand34 = new OdbcCommand();
        OdbcCommand odbcCommand35 = new OdbcCommand();
        OdbcCommand odbcCommand36 = new OdbcCommand();
        OdbcCommand odbcCommand37 = new OdbcCommand();
        OdbcCommand odbcCommand38 = new OdbcCommand();
        OdbcCommand odbcCommand39 = new OdbcCommand();
        OdbcCommand odbcCommand40 = new OdbcCommand();
        OdbcCommand odbcCommand41 = new OdbcCommand();
        OdbcCommand odbcCommand42 = new OdbcCommand();
        OdbcCommand odbcCommand43 = new OdbcCommand();
        OdbcCommand odbcCommand44 = new OdbcCommand();
        OdbcCommand odbcCommand45 = new OdbcCommand();
        OdbcCommand odbcCommand46 = new OdbcCommand();
        OdbcCommand odbcCommand47 = new OdbcCommand();
        OdbcCommand odbcCommand48 = new OdbcCommand();
        OdbcCommand odbcCommand49 = new OdbcCommand();
        OdbcCommand odbcCommand50 = new OdbcCommand();
        OdbcCommand odbcCommand51 = new OdbcCommand();
        OdbcCommand odbcCommand52 = new OdbcCommand();
        OdbcCommand odbcCommand53 = new OdbcCommand();
        OdbcCommand odbcCommand54 = new OdbcCommand();
        OdbcCommand odbcCommand55 = new OdbcCommand();
        OdbcCommand odbcCommand56 = new OdbcCommand();

        /// <summary>
        /// These three helpers are built at field initialisation; popupGridUM must already exist
        /// because the constructor wraps it in a Popup and subscribes to its viewPopup and
        /// gridPopup events.
        /// </summary>
        ToolTip toolTip = new ToolTip();
        PopupDataGridUM popupGridUM = new PopupDataGridUM();
        GeneralPurpose generalPurpose = new GeneralPurpose();

        /// <summary>
        /// Assigned and shown at the start of the constructor; the field keeps the splash reachable
        /// after the constructor returns.
        /// </summary>
        private FrmSplash frmSplash;

        /// <summary>
        /// The constructor subscribes to PositionChanged on the binding manager for this view, and
        /// OnListPositionChanged copies its current position into PosList.
        /// </summary>
        private System.Data.DataView dvList;
        private System.Data.DataRowView drvCurrent;
        private Popup popup;
        private GridCheckMarksSR gridCheckMarks;

        /// <summary>
        /// Every flag in these groups defaults to false except pbFormInventory on the line below.
        /// </summary>
        private bool pbFormSymbol, pbFormPattern, pbFormLoad, pbAddMode, pbChangeMode, pbFindMode, pbUserRight;
        private bool pbFormAccessRights, pbFormBranch, pbFormEmployee, pbFormProject;
        private bool pbFormCurrency, pbFormUnitMeasure, pbFormInvGroup;
        /// <summary>
        /// This is the only flag here that starts as true.
        /// </summary>
        private bool pbFormInventory = true;
        private bool pbCustAddMode, pbCustChangeMode;

        /// <summary>
        /// These integers all start at zero; of the positions, only PosList and PosDetail are
        /// updated by the handlers shown.
        /// </summary>
        private int PosAccessRights, PosBranch, PosEmployee, PosProject;
        private int PosList, PosCurrency, PosDetail;
        /// <summary>
        /// The constructor records the form size after the setup calls, so the values reflect any
        /// size change made by those calls.
        /// </summary>
        private int piFormWidth, piFormHeight;
        private int piTaxInclusive;

        private double pdConfigSCPercent;
        private double pdTotalAmount, pdTotalQty;

        private string strFilter, strSql, strCode, strName, strDescription;
        /// <summary>
        /// These three strings start empty rather than null, unlike the strings on the line above,
        /// which start null.
        /// </summary>
        private string strDecimalUPPrice = "";
        private string strDocCode = "";
        private string strDocNo = "";
        
        private DialogResult dlgResult;

        /// <summary>
        /// Twenty-three empty ArrayLists, all created at field initialisation, so none of them is
        /// null when the form is constructed.
        /// </summary>
        private ArrayList alList1 = new ArrayList();
        private ArrayList alList2 = new ArrayList();
        private ArrayList alList3 = new ArrayList();
        private ArrayList alList4 = new ArrayList();
        private ArrayList alList5 = new ArrayList();
        private ArrayList alList6 = new ArrayList();
        private ArrayList alList7 = new ArrayList();
        private ArrayList alList8 = new ArrayList();
        private ArrayList alList9 = new ArrayList();
        private ArrayList alList10 = new ArrayList();
        private ArrayList alList11 = new ArrayList();
        private ArrayList alList12 = new ArrayList();
        private ArrayList alList13 = new ArrayList();
        private ArrayList alList14 = new ArrayList();
        private ArrayList alList15 = new ArrayList();
        private ArrayList alList16 = new ArrayList();
        private ArrayList alList17 = new ArrayList();
        private ArrayList alList18 = new ArrayList();
        private ArrayList alList19 = new ArrayList();
        private ArrayList alList20 = new ArrayList();
        private ArrayList alList21 = new ArrayList();
        private ArrayList alList22 = new ArrayList();
        private ArrayList alList23 = new ArrayList();

        /// <summary>
        /// Starts as null; it holds a reader only after some code assigns one.
        /// </summary>
        System.Data.Odbc.OdbcDataReader Dr;

        LorveNiaEnum.RefreshToolbarText rt;
        
        Color clrMenu;
        Color clrTab;

        /// <summary>
        /// Runs whenever the current row of dvList changes, so PosList always follows the grid or
        /// control bound to that view.
        /// </summary>
        private void OnListPositionChanged(object sender, EventArgs e)
        {
            // BindingContext returns the same manager for the same data source each time, so this
            // reads the manager the constructor subscribed to.
            PosList = this.BindingContext[dvList].Position;
        }

        /// <summary>
        /// Follows dataView6 in the same way that OnListPositionChanged follows dvList, storing the
        /// result in PosDetail.
        /// </summary>
        private void OnDetailPositionChanged(object sender, EventArgs e)
        {
            PosDetail = this.BindingContext[dataView6].Position;
        }
        /// <summary>Called when [key].</summary>
        /// <param name="msg">The MSG.</param>
        /// <param name="keyData">The key data.</param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            // Only Escape is intercepted, and only while the first tab is selected; any other key,
            // or Escape on another tab, goes straight to the base handler.
            switch (keyData)
            {
                case Keys.Escape:
                    switch (tabControl1.SelectedIndex)
                    {
                        case 0:
                            // The flag is raised only for the duration of the focus move, so code
                            // that runs because focus leaves the current control can tell that
                            // Escape caused it, then the flag is cleared.
                            pbEscapeLeave = true;
                            comboBox1.Select();
                            pbEscapeLeave = false;
                            break;

                    }
                    break;

            }
            // The base handler is called for every key, the handled Escape included, so this
            // override never marks a key as consumed and its return value comes from the base
            // class.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #region Constructor, Dispose.
        /// <summary>Initializes a new instance of the <see cref="FrmSalesDemoRT"/> class.</summary>
        public FrmSalesDemoRT()
        {
            // Splash Screen
            frmSplash = new FrmSplash();
            // DoEvents lets the splash paint before the setup calls below hold the UI thread.
            frmSplash.Show();
            System.Windows.Forms.Application.DoEvents();
            // piProgress is static on FrmSplash, so setting it and then calling Refresh on this
            // instance redraws the bar; it moves from 5 here to 10 after the setup calls.
            FrmSplash.piProgress = 5;
            frmSplash.Refresh();
            // The designer fields such as gridColumn17 and dataView2 have no initialisers, so
            // these calls must assign them before the formatting and event wiring below use them.
            kfb();
            JoinDesignerNames();
            LoadLabel();
            // The back colour comes from a static field on FrmMain, so every form reading it
            // shares the same colour.
            this.BackColor = FrmMain.pcSkillColor;
            // Captured after the setup calls, so later code can compare the form size with the
            // size at construction.
            piFormWidth = this.Width;
            piFormHeight = this.Height;
            FrmSplash.piProgress = 10;
            frmSplash.Refresh();

            // Display formats come from shared format strings on FrmMain: one date-time column and
            // several whole-number columns.
            gridColumn17.DisplayFormat.FormatString = FrmMain.pszDateTime;
            gridColumn3.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            gridColumn6.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            
            // HELP
            helpProvider1.HelpNamespace = FrmMain.pszHelpFile;

            // Changing the current row of dataView2 runs the same handler as clicking the tab
            // control.
            this.BindingContext[this.dataView2].PositionChanged += new System.EventHandler(this.OnTabControl1_Click);
            // popupGridUM is the grid shown in the popup; its key and double-click events are
            // handled by this form below.
            popup = new Popup(this.popupGridUM);

            // gridColumn23 and gridColumn37 use the pszNumberF000 format, while the other columns
            // here use pszNumberF0.
            gridColumn21.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            gridColumn23.DisplayFormat.FormatString = FrmMain.pszNumberF000;
            gridColumn22.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            gridColumn30.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            gridColumn37.DisplayFormat.FormatString = FrmMain.pszNumberF000;
            // These subscriptions are made in the constructor, so PosList and PosDetail follow
            // their views from the first binding onwards.
            this.BindingContext[this.dvList].PositionChanged += new System.EventHandler(this.OnListPositionChanged);
            this.BindingContext[this.dataView6].PositionChanged += new System.EventHandler(this.OnDetailPositionChanged);

            // Keys and double-clicks in the popup grid are routed to this form's own handlers.
            this.popupGridUM.viewPopup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.viewPopup_KeyDown);
            this.popupGridUM.gridPopup.DoubleClick += new System.EventHandler(this.gridPopup_DoubleClick);
        }
      
        /// <summary>Releases the unmanaged resources used by the <see cref="System.Windows.Forms.Form"/> and optionally releases the managed resources.</summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose( bool disposing )
        {
            // When disposing is false the call comes from the finaliser, so managed objects are
            // left alone and only the base class runs.
            if ( disposing )
            {
                
                // Both streams are created by field initialisers, so they are not null here and
                // need no null check, unlike components.
                this.memoryStream1.Dispose();
                this.memoryStream2.Dispose();
                // components can be null when no designer component was added to the container.
                if (components != null)
                {
                   
                    components.Dispose();
                }
            }
            
            // The base class runs on both paths, after the managed objects have been released.
            base.Dispose( disposing );
        }
       
        #endregion

        /// <summary>
        /// These control fields are declared without initialisers, so each stays null until the
        /// setup calls in the constructor assign it.
        /// </summary>
        System.Windows.Forms.HelpProvider helpProvider1;
        System.Windows.Forms.TabControl tabControl1;
        System.Windows.Forms.TabPage tabPage1;
        AccPanel accPanel1;
        System.Windows.Forms.ComboBox comboBox1;
        System.Windows.Forms.Label label1;
        System.Windows.Forms.Label label2;
        System.Windows.Forms.Label label3;
        dsCommon dsCommon1;
        System.Data.DataView dataView1;
        System.Data.DataView dataView2;
        System.Data.DataView dataView3;
        System.Data.DataView dataView4;
        dsInventory dsInventory1;
        System.Windows.Forms.DateTimePicker dateTimePicker1;
        System.Data.DataView dataView5;
        System.Data.DataView dataView6;
        System.Windows.Forms.Label label4;
        System.Data.DataView dataView7;
        System.Windows.Forms.Label label5;
        System.Windows.Forms.CheckBox checkBox2;
        System.Windows.Forms.Label label6;
        System.Windows.Forms.TabPage tabPage2;
        System.Windows.Forms.DateTimePicker dateTimePicker2;
        System.Windows.Forms.ComboBox comboBox2;
        System.Windows.Forms.ComboBox comboBox3;
        System.Windows.Forms.ComboBox comboBox4;
        System.Windows.Forms.ComboBox comboBox5;
        System.Windows.Forms.ComboBox comboBox6;
        System.Windows.Forms.Label label7;
        System.Windows.Forms.Label label8;
        System.Windows.Forms.ComboBox comboBox7;
        System.Windows.Forms.CheckBox checkBox1;
        System.Windows.Forms.Label label9;
        System.Windows.Forms.TextBox textBox1;
        System.Data.DataView dataView8;
        AccPanel accPanel2;
        AccPanel accPanel3;
        System.Data.DataView dataView9;
        System.Windows.Forms.Button button1;
        System.Windows.Forms.Label label10;
        System.Data.DataView dataView10;
        dsInventoryR dsInventoryR1;
        System.Data.DataView dataView11;
        System.Data.DataView dataView12;
        System.Data.DataView dataView13;
        System.Windows.Forms.Button button2;
        System.Data.DataView dataView14;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private System.Windows.Forms.DateTimePicker dateTimePicker3;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DateTimePicker dateTimePicker4;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button button3;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private System.Data.DataView dataView15;
        bk dataSet1;
        DevExpress.XtraGrid.GridControl gridControl2;
        DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        private DevExpress.XtraGrid.GridControl gridControl3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn30;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit5;
        private System.Data.DataView dataView16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn31;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn32;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn33;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn34;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.TextBox textBox2;
        private DevExpress.XtraGrid.GridControl gridControl4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn35;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn36;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn37;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn38;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn39;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn40;
        private System.Windows.Forms.Button button5;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl3;
        private RepositoryItemCustomGridLookUpEdit repositoryItemCustomGridLookUpEdit1;
        private CustomGridView customGridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn41;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn42;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn43;
        private System.ComponentModel.Container components;
        
        /// <summary>
        /// True only while ProcessCmdKey moves focus to comboBox1 on the first tab; it is false at
        /// every other time.
        /// </summary>
        bool pbEscapeLeave;  //FORM LEAVE WITH ESCAPE
        string strValue;
        int piValue;
        double pdValue;
        bool pbValue;
        /// <summary>
        /// Created at field initialisation and released in Dispose when disposing is true.
        /// </summary>
        MemoryStream memoryStream1 = new MemoryStream();
        MemoryStream memoryStream2 = new MemoryStream();
        

    }
}
