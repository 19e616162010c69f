/*
 * An MDI child form that shows a splash screen while it builds its controls, then applies number
 * display formats from FrmMain to grid columns and group summaries. It also hooks position-change
 * handlers on several data views and key and double-click handlers on a unit-of-measure popup
 * grid. The constructor runs in a fixed order: splash first, then InitializeComponent and
 * LoadLabel, then formatting and event wiring. Most fields declared here have no initializer, so
 * they are null until assigned, and the constructor reads them only after InitializeComponent has
 * run. ProcessCmdKey gives Escape on the first tab its own focus behavior.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LorveNia;
using static LorveNia.LorveNiaEnum;
using DevExpress.XtraGrid.Columns;
using SpreadsheetGear;
using DataGridNetPlus;
namespace LorveNia
{
    public partial class FrmPurchaseRTCS : MDIForm
    {
        /// <summary>
        /// Created with the form, so it already exists when the constructor body starts.
        /// </summary>
        ErrorProvider errError = new ErrorProvider();

        /// <summary>
        /// Each command is created empty. No CommandText or Connection is set in these
        /// initializers, so both must be assigned before a command is executed.
        /// </summary>
        System.Data.Odbc.OdbcCommand cmdHaveCommittedIQ = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdHaveUncommittedIQ = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdCommit = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdUncommit = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdPopupExQ = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdINSERT_PRQ = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdSearchThenFillPR = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdUpdatePR = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdCancelPR = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdSearchThenFillRT = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdFillRTWhenChangeBranch = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdFillRTWhenChangeCust = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdFillRTWhenChangeDept = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdFillRTWhenChangeJob = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdFillRTWhenChangeDate = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdFillRTWhenChangeGrouping = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdFillRTWhenChangeGroupBy = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdFillRTWhenChangeStyle = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdReportFND = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdReportFxGrp = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdReportChX = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdReportPostBy = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdReportPostDate = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdReportPostDateWN = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdReportPrQStyle1 = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdReportPrQStyle2 = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdReportPrQStyle3 = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdUpdateCommittedIQ = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdUpdateUncommittedIQ = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdGetLastPrice = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdGetLastPriceVAT = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdGetLastPriceQ = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdGetLastPriceVATQ = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdGetLastPriceTB = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdGetLastPriceVATTB = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdGetLastPriceQTB = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdGetLastPriceVATQTB = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdQuery1 = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdQuery2 = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdQuery3 = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdQuery4 = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdQuery5 = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdQuery6 = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdQuery7 = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdQuery8 = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdQuery9 = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdQuery10 = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdQuery11 = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdQuery12 = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdQuery13 = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdQuery14 = new System.Data.Odbc.OdbcCommand();

        /// <summary>
        /// These two pickers, like most control fields below, have no initializer and stay null
        /// until assigned.
        /// </summary>
        System.Windows.Forms.DateTimePicker timeStart;
        System.Windows.Forms.DateTimePicker timeEnd;

        /// <summary>
        /// Created at field initialization, before the constructor body runs, so the constructor
        /// can wrap it in ToolTipProduct and attach handlers to its viewPopup and gridPopup.
        /// </summary>
        PopupDataGridUM PopupUM = new PopupDataGridUM();
        DevExpress.XtraReports.UI.XtraReport myReport;
        System.Data.Odbc.OdbcDataReader myReader;

        System.Windows.Forms.ToolTip ToolTip1 = new ToolTip();

        LorveNiaEnum.RefreshToolbarText ToolbarText;
        Popup ToolTipProduct;
        GeneralPurpose g = new GeneralPurpose();
        FrmSplash newFrm;
        System.Drawing.Color LabelColor, ControlBackColor;
        bool bANYWorkdone, bAllowSearchThenFill, bDidnHonorReqmt,
        bArValid, bTempVisible;

        bool bProductOnly;

        bool bNeedToPost, bShowForeRecord;

        DataView viewDetail, viewBranch, viewCustomer, viewDept, viewEntry, viewEntryQty,
                viewEntryRT, dvPRhistoQty, viewGroup2, viewJob, viewWorkList, viewUnit,
                viewPurchase, viewPurchaseRT, viewReport1, viewReport2, viewReport3, viewReport4;
        // The returns list, whose position change the constructor hooks (M_OnChangeEx).
        DataView viewGroup => dvPurchase;
        /// <summary>
        /// Holds a single row view; it is not set anywhere in the constructor.
        /// </summary>
        DataRowView rowP;

        GridCheckMarksSR Checker;

        /// <summary>
        /// bIsReady4Search is the only flag in this declaration that starts true. All the others
        /// start false by default.
        /// </summary>
        bool bIsChange, bIsReady4Search = true, bReady,
            bEver1, bEver2, bEver3, bEver4, bEver5, bEver6;

        /// <summary>
        /// gnPreviousEntry and gnPreviousEntryQty are kept current by FormPosChange and
        /// FormPosChange2 whenever the matching view's position moves.
        /// </summary>
        int gnWidth, gnHeight, gnUMPosition, giEditNew,
            gnPreviousViewDetail,
            gnPreviousEntryQty,gnPreviousEntry,
            gnPreviousWorkList,
            gnCount1;

        double  gnUMQty, gnUMFactor, gnNetTotal, gnVatTotal, gnAllTotal, gdGoodPrice, gdPriceVAT,
                gnUMFactor2, gVAT;
        int gnUoUQty;
        double gnGTotal;

        System.Windows.Forms.ComboBox Datepart1;
        System.Windows.Forms.ComboBox Datepart2;

        String pszID, _pszIDNumberPR;
        String gszCustID, gszDeptID;

        String gszTotalNetT, gszTotalVAT, gszGTotal,gszGTotalEx;

        bool ObjExists;

        /// <summary>
        /// These string fields start as empty strings, so they can be compared or concatenated
        /// without a null check. gszCommitDate and gszNewCustID have no initializer and start null.
        /// </summary>
        private string gszNewUoUCode="";
        private string gszUoUCode = "";
        private string gszCommitDate;
        private string gszJobID = "";
        private string gszOldCustID = "";
        private string gszOldDeptID = "";
        private string gszOldJobID = "";
        private string gszDate = "";
        private string gszNewCustID;

        bool bCut, bUMSearchThenFill, bFindGrid;

        private string gszPQReportFormulaFormat ="";
        private string gszPQReportFormulaOrder = "";

        System.Windows.Forms.DialogResult dlgResult;

        /// <summary>
        /// Twenty-four lists, each created empty when the form is constructed.
        /// </summary>
        System.Collections.ArrayList arrayList1 = new ArrayList(), arrayList2 = new ArrayList(),
            arrayList3 = new ArrayList(), arrayList4 = new ArrayList(), arrayList5 = new ArrayList(),
            arrayList6 = new ArrayList(), arrayList7 = new ArrayList(), arrayList8 = new ArrayList(),
            arrayList9 = new ArrayList(), arrayList10 = new ArrayList(), arrayList11 = new ArrayList(),
            arrayList12 = new ArrayList(), arrayList13 = new ArrayList(), arrayList14 = new ArrayList(),
            arrayList15 = new ArrayList(), arrayList16 = new ArrayList(), arrayList17 = new ArrayList(),
            arrayList18 = new ArrayList(), arrayList19 = new ArrayList(), arrayList20 = new ArrayList(),
            arrayList21 = new ArrayList(), arrayList22 = new ArrayList(), arrayList23 = new ArrayList(),
            arrayList24 = new ArrayList();

        /// <summary>
        /// Five streams, each created empty and resizable, at form construction.
        /// </summary>
        System.IO.MemoryStream memoryStream1 = new MemoryStream(), memoryStream2 = new MemoryStream(),
            memoryStream3 = new MemoryStream(), memoryStream4 = new MemoryStream(),
            memoryStream5 = new MemoryStream();

        System.Windows.Forms.HelpProvider helpProvider1;
        /// <summary>
        /// A property rather than a field: every read returns whatever tabControl holds at that
        /// moment. ProcessCmdKey depends on it being non-null to check the selected tab.
        /// </summary>
        System.Windows.Forms.TabControl tabMain => tabControl;
        System.Windows.Forms.TabPage tabSearch, tabRequisition, tabPurchase, tabSummary, tabReport;
        AccPanel panelSearch, panelRequisition, panelPurchase;
        System.Windows.Forms.ComboBox cboSearch, comboBox1, comboBox2, comboBox3, comboBox4,
            comboBox5, comboBox6, comboBox7, comboBox12;
        System.Windows.Forms.Label label1, label2, label3, label4, label5, label6, label7, label8,
            label9, label10, label11, label12, label13, label14, label15, label16, label17, label18,
            label19, label20, label21, label22, label23, label24, label25, label26, label27, label28,
            label29, label30, label31, label32, label33, label34, label35;
        System.Windows.Forms.TextBox textBox1, textBox2, textBox3, textBox4, textBox5, textBox6,
            textBox7, textBox8, textBox9, textBox10, textBox11, textBox12, textBox13, textBox14,
            textBox15, textBox16, textBox17, textBox18, textBox19, textBox20, textBox21;
        System.Windows.Forms.CheckBox checkBox1, checkBox2, checkBox3, checkBox4, checkBox5,
            checkBox6, checkBox7, checkBox8;
        dsCommon dsCommon1;
        dsInventory dsInventory1;
        dsInventoryR dsInventoryR1;
        dsPurchaseRT dsPurchaseRT1;
        System.Windows.Forms.GroupBox groupBox1, groupBox2, groupBox4;
        System.Windows.Forms.Button button1, button2, button3, button4, button5, button6, button7, button8;
        System.Windows.Forms.ListBox listBox1;
        System.Windows.Forms.DateTimePicker dateTimePicker1, dateTimePicker2, dateTimePicker3,
            dateTimePicker4, dateTimePicker5;
        DevExpress.XtraEditors.SplitContainerControl splitContainerControl1, splitContainerControl2,
            splitContainerControl3, splitContainerControl4, splitContainerControl5;
        DevExpress.XtraGrid.GridControl gridControl1, gridControl2, gridControl3, gridControl4,
            gridControl5, gridControl6, gridControl7;
        DevExpress.XtraGrid.Views.Grid.GridView gridView1, PRGridView, gridView3, gridView4,
            gridView5, gridView6, gridView7, gridView8, gridView9;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn1, DasdQt, DasdQE,
            gridColumn4, gridColumn5, Dasd1, Dasd2, Dasd3, gridColumn9, Dasd4, DasdBal,
            gridColumn12, gridColumn13, gridColumn14, gridColumn15, gridColumn16,
            gridColumn17, gridColumn18, DasdQO, TextHTotalAll, gridColumn21, gridColumn22, gridColumn23,
            gridColumn24, gridColumn25, gridColumn26, gridColumn27, gridColumn28, gridColumn29, gridColumn30,
            gridColumn31, gridColumn32, dasdQR, gridColumn34, gridColumn35, gridColumn36, gridColumn37,
            dasdPD, dasdOGr, gridColumn40,
            gridColumn41, gridColumn42, LabelGroup9, LabelGroup11, LabelGroup10, gridColumn46,
            gridColumn47, gridColumn48, gridColumn49, gridColumn50, gridColumn51, gridColumn52,
            gridColumn53, gridColumn54,
            gridColumn55, gridColumn56, gridColumn57, gridColumn58, gridColumn59, gridColumn60,
            gridColumn61, LabelGroup13, LabelGroup17, gridColumn64, gridColumn65, gridColumn66, gridColumn67,
            gridColumn68, gridColumn69, gridColumn70, gridColumn71,
            gridColumn72, gridColumn73, gridColumn74, gridColumn75, gridColumn76, gridColumn77;
        DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1,
            repositoryItemLookUpEdit2, repositoryItemLookUpEdit3, repositoryItemLookUpEdit4,
            repositoryItemLookUpEdit5, repositoryItemLookUpEdit6, repositoryItemLookUpEdit7,
            repositoryItemLookUpEdit8, repositoryItemLookUpEdit9, repositoryItemLookUpEdit10,
            repositoryItemLookUpEdit11, repositoryItemLookUpEdit12, repositoryItemLookUpEdit13,
            repositoryItemLookUpEdit14;
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1,
            repositoryItemTextEdit2, repositoryItemTextEdit3, repositoryItemTextEdit4,
            repositoryItemTextEdit5, repositoryItemTextEdit6, repositoryItemTextEdit7,
            repositoryItemTextEdit8, repositoryItemTextEdit9, repositoryItemTextEdit10,
            repositoryItemTextEdit11, repositoryItemTextEdit12, repositoryItemTextEdit13,
            repositoryItemTextEdit14, repositoryItemTextEdit15, repositoryItemTextEdit16, TextQuantityBac;
        DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1,
            repositoryItemButtonEdit2, repositoryItemButtonEdit3;
        DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1,
            repositoryItemDateEdit2;
        DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        DevExpress.XtraTab.XtraTabPage xtraTabPage1, xtraTabPage2;
        System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        System.ComponentModel.IContainer components;
        System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1, toolStripMenuItem2;

        public FrmPurchaseRTCS()
        {
            // The splash is created and shown before InitializeComponent. Application.DoEvents
            // lets it paint, because the UI thread stays busy until the constructor returns.
            newFrm = new FrmSplash();

            newFrm.Show();
            Application.DoEvents();

            // piProgress is static on FrmSplash. Refresh repaints the splash so the new value
            // appears, first 5 and then 10 after the labels load.
            FrmSplash.piProgress = 5;
            newFrm.Refresh();

            InitializeComponent();

            LoadLabel();

            this.BackColor = FrmMain.pcSkillColor;

            // Records the form's size after InitializeComponent has set it, not the default size.
            gnWidth = this.Width;
            gnHeight = this.Height;

            FrmSplash.piProgress = 10;
            newFrm.Refresh();


            // Two format strings from FrmMain are used. Quantity-style columns get pszNumberF0,
            // while TextHTotalAll and gridColumn74 get pszNumberF000.
            Dasd1.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            Dasd2.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            Dasd3.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            Dasd4.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            DasdBal.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            DasdQt.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            DasdQE.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            DasdQO.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            TextHTotalAll.DisplayFormat.FormatString = FrmMain.pszNumberF000;
            dasdQR.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            dasdPD.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            dasdOGr.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            gridColumn71.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            gridColumn74.DisplayFormat.FormatString = FrmMain.pszNumberF000;

            // Indexes 0 to 2 require PRGridView to have at least three group summary items, or the
            // indexer throws. Concatenating with empty strings gives the same text as the format
            // itself, except that a null pszNumberF0 becomes an empty string.
            PRGridView.GroupSummary[0].DisplayFormat = "" + FrmMain.pszNumberF0 + "";
            PRGridView.GroupSummary[1].DisplayFormat = "" + FrmMain.pszNumberF0 + "";
            PRGridView.GroupSummary[2].DisplayFormat = "" + FrmMain.pszNumberF0 + "";

            helpProvider1.HelpNamespace = FrmMain.pszHelpFile;

            // Reading viewGroup here fetches the currency manager for whatever dvPurchase holds at
            // this point, so dvPurchase must be non-null. If dvPurchase is later replaced by a
            // different object, the handler stays attached to the old object's manager.
            this.BindingContext[viewGroup].PositionChanged += new EventHandler(M_OnChangeEx);

            // ToolTipProduct wraps the PopupUM instance created at field initialization.
            ToolTipProduct = new Popup(PopupUM);

            // LabelGroup10 uses the three-decimal format. The other label groups use pszNumberF0.
            LabelGroup9.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            LabelGroup10.DisplayFormat.FormatString =FrmMain.pszNumberF000;
            LabelGroup11.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            LabelGroup13.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            LabelGroup17.DisplayFormat.FormatString = FrmMain.pszNumberF0;

            // Both lookups require viewEntry and viewEntryQty to be non-null by now. Each handler
            // stores its view's new position in the matching gnPrevious field.
            this.BindingContext[viewEntry].PositionChanged += new EventHandler(FormPosChange);
            this.BindingContext[viewEntryQty].PositionChanged += new EventHandler(FormPosChange2);

            // Key presses in the popup's view and double-clicks on its grid are routed to the
            // grdForum handlers.
            PopupUM.viewPopup.KeyDown += new KeyEventHandler(grdForum_KeyDown);
            PopupUM.gridPopup.DoubleClick += new EventHandler(grdForum_DoubleClick);
           
        }

        /// <summary>
        /// Copies the current position of viewEntry's currency manager into gnPreviousEntry on
        /// every move. The value is -1 when the view has no rows.
        /// </summary>
        private void FormPosChange(object sender, EventArgs e)
        {
            gnPreviousEntry = this.BindingContext[viewEntry].Position;
        }

        /// <summary>
        /// Same as FormPosChange, but tracks viewEntryQty and writes gnPreviousEntryQty.
        /// </summary>
        private void FormPosChange2(object sender, EventArgs e)
        {
            gnPreviousEntryQty = this.BindingContext[viewEntryQty].Position;
        }

        /// <summary>
        /// Escape gets special handling only while the first tab is selected. Every key, Escape
        /// included, is still passed to the base class, and its result is returned.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool bRet;

            // Both conditions must hold: pressing Escape on any other tab, or any other key on the
            // first tab, goes straight to the base class.
            if ((keyData == Keys.Escape) && (tabMain.SelectedIndex == 0))
            {
                // bFindGrid is true only while cboSearch.Select runs. Any handler raised by that
                // focus change can therefore see the flag, and it is false again before the key
                // reaches the base class.
                bFindGrid = true;
                cboSearch.Select();
                bFindGrid = false;
            }
            else
            {
                bRet = base.ProcessCmdKey(ref msg, keyData);
                return bRet;
            }
            bRet = base.ProcessCmdKey(ref msg, keyData);
            return bRet;
        }
      }
}
