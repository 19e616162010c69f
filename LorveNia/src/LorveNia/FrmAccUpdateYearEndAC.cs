/*
 * Runs a year-end inventory recalculation from a small dialog. The Apply button starts a
 * BackgroundWorker, which opens a ReadCommitted transaction on FrmMain.ConnectionStd and attaches
 * it to every write. vsbUpdateCostInvtSet rebuilds the StockCard table from stored procedures and
 * BillDetail rows for the year spanned by PeriodDetail rows 0 to 11, converts units and keeps
 * running balances per item. vsbUpdateRemainQty then writes each item's closing balance, and
 * vsbUpdateCostDataBase writes once per period through the shared ocOdbcCmd. A write error goes
 * through DisplayError, which rolls back and clears pbContinue; the commit happens only while
 * pbContinue is true and no cancel is pending.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Data.Odbc;

namespace LorveNia
{
    public partial class FrmAccUpdateYearEndAC : Form
    {
        /// <summary>
        /// Reset at the start of each run and cleared by DisplayError; ExecuteInBackGround commits
        /// only while it stays true, and vsbUpdateRemainQty writes nothing once it is false.
        /// </summary>
        private bool pbContinue = true;

        private GeneralPurpose ocPurpose = new GeneralPurpose();
        private DbProviderClass ocProvider = new DbProviderClass();
        /// <summary>
        /// Built in Load on FrmMain.ConnectionDb and reused for every read there by changing
        /// CommandText.
        /// </summary>
        private DbCommand ocCmd;
        /// <summary>
        /// Prepared once by vsbSetupOdbcCommand during Load; vsbUpdateCostDataBase only replaces
        /// its parameter values, so its parameter list must not be added to again.
        /// </summary>
        private OdbcCommand ocOdbcCmd = new OdbcCommand();
        private OdbcDataReader odrOdbc ;
        /// <summary>
        /// Set to DisableAll in Load and reapplied each time the form is activated or entered.
        /// </summary>
        private LorveNiaEnum.RefreshToolbarText vnewTypeToolbarStatus;
        private Color pScreenColor;
        /// <summary>
        /// Toggled by BackColorChanged so that every second colour change is undone.
        /// </summary>
        private bool pbTbrRefresh;
        /// <summary>
        /// Begin dates of PeriodDetail rows 0 and 12, set in Load.
        /// </summary>
        private DateTime pdStart;
        private DateTime pdFinish;
        private DateTime pdTimeStamp;
        private dsAccount dsAccount1;
        private System.ComponentModel.BackgroundWorker bgwWorker;
        private System.Collections.ArrayList alItems = new System.Collections.ArrayList();

        private GroupBox gbParams;
        private Button btnApply;
        private Button btnCancel;
        private Label lblNote;
        /// <summary>
        /// Holds PeriodDetail rows in load order, which the query sorts by begin_date, so index 0
        /// is the first period and index 12 opens the next year; rows cannot be added or deleted
        /// through it.
        /// </summary>
        private DataView dvwPeriodDetail;
        private DataView dvwItemSetUpDate;
        private dsInventory dsIVT;
        private HelpProvider hpHelpProvider;
        private dsCommon ds;
       
        private DataView dvwVendor;
        private DataView dvwBuyer;
        private DataView dvwSaleMan;
        /// <summary>
        /// Sorted on item_code so FactorUOM can look items up with Find.
        /// </summary>
        private DataView dvwItemSet;
        private dsInventoryR dsRIVT;
        /// <summary>
        /// Working view over dsRIVT.StockCard whose RowFilter and Sort change between the steps of
        /// vsbUpdateCostInvtSet.
        /// </summary>
        private DataView dvwStockCard;
        private DataView dvwMisc;
        private DataTable tblVndInvc = new DataTable();
        private DataTable tblBuyInvc = new DataTable();
        private DataTable tblMisc = new DataTable();
        private DataTable tblOldCost = new DataTable();
        private DataTable tblNewCost = new DataTable();
        /// <summary>
        /// Rebuilt on each run from StockCard's schema by vsbUpdateRemainQty.
        /// </summary>
        private DataTable tblRemainQty = new DataTable();

        private Label lblNoticeXLOpen;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public FrmAccUpdateYearEndAC()
        {
            // Must come first, because the calls below use the controls and the worker created
            // here.
            InitializeComponent();
            // Attaches the worker's handlers before Apply can start it.
            vsbSetupEvents();
            // Replaces the designer texts with words from FrmMain.GetWord and applies the shared
            // font when it has been changed.
            LoadLabel();
            this.BackColor = FrmMain.pcSkillColor;
            hpHelpProvider.HelpNamespace = FrmMain.pszHelpFile;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAccUpdateYearEndAC));
            this.gbParams = new System.Windows.Forms.GroupBox();
            this.lblNote = new System.Windows.Forms.Label();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.hpHelpProvider = new System.Windows.Forms.HelpProvider();
            this.dsIVT = new LorveNia.dsInventory();
            this.dvwItemSetUpDate = new System.Data.DataView();
            this.dvwItemSet = new System.Data.DataView();
            this.dvwSaleMan = new System.Data.DataView();
            this.dsAccount1 = new LorveNia.dsAccount();
            this.dvwPeriodDetail = new System.Data.DataView();
            this.ds = new LorveNia.dsCommon();
            this.dvwBuyer = new System.Data.DataView();
            this.dvwVendor = new System.Data.DataView();
            this.dsRIVT = new LorveNia.dsInventoryR();
            this.dvwStockCard = new System.Data.DataView();
            this.dvwMisc = new System.Data.DataView();
            this.bgwWorker = new System.ComponentModel.BackgroundWorker();
            this.lblNoticeXLOpen = new System.Windows.Forms.Label();
            this.gbParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsIVT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvwItemSetUpDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvwItemSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvwSaleMan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsAccount1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvwPeriodDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvwBuyer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvwVendor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRIVT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvwStockCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvwMisc)).BeginInit();
            this.SuspendLayout();
            // 
            // gbParams
            // 
            this.gbParams.Controls.Add(this.lblNote);
            this.gbParams.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.gbParams.Location = new System.Drawing.Point(34, 28);
            this.gbParams.Name = "gbParams";
            this.gbParams.Size = new System.Drawing.Size(413, 195);
            this.gbParams.TabIndex = 0;
            this.gbParams.TabStop = false;
            this.gbParams.Text = "gbParams";
            // 
            // lblNote
            // 
            this.lblNote.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblNote.Location = new System.Drawing.Point(26, 30);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(361, 138);
            this.lblNote.TabIndex = 0;
            this.lblNote.Text = resources.GetString("lblNote.Text");
            // 
            // btnApply
            // 
            this.btnApply.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApply.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnApply.Location = new System.Drawing.Point(465, 35);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(126, 30);
            this.btnApply.TabIndex = 2;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = false;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnCancel.Location = new System.Drawing.Point(465, 71);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(126, 30);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.DoCancel);
            // 
            // dsIVT
            // 
            this.dsIVT.DataSetName = "dsInventory";
            this.dsIVT.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsIVT.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            this.dvwItemSetUpDate.Table = this.dsIVT.Inventory;
            this.dvwItemSet.Sort = "item_code";
            this.dvwItemSet.Table = this.dsIVT.ItemSet;
            // 
            // dsAccount1
            // 
            this.dsAccount1.DataSetName = "dsAccount";
            this.dsAccount1.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsAccount1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            this.dvwPeriodDetail.AllowDelete = false;
            this.dvwPeriodDetail.AllowNew = false;
            this.dvwPeriodDetail.Table =  this.dsAccount1.PeriodDetail;
            // 
            // ds
            // 
            this.ds.DataSetName = "dsCommon";
            this.ds.Locale = new System.Globalization.CultureInfo("en-US");
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            this.dvwBuyer.Table = this.ds.Buyer;
            this.dvwVendor.Table = this.ds.Vendor;
            // 
            // dsRIVT
            // 
            this.dsRIVT.DataSetName = "dsInventoryR";
            this.dsRIVT.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsRIVT.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            this.dvwStockCard.Table = this.dsRIVT.StockCard;
            this.dvwMisc.Sort = "misc_status";
            this.dvwMisc.Table = this.ds.MiscTable;
            // 
            // bgwWorker
            // 
            this.bgwWorker.WorkerReportsProgress = true;
            this.bgwWorker.WorkerSupportsCancellation = true;
            // 
            // lblNoticeXLOpen
            // 
            this.lblNoticeXLOpen.AutoSize = true;
            this.lblNoticeXLOpen.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblNoticeXLOpen.ForeColor = System.Drawing.Color.Red;
            this.lblNoticeXLOpen.Location = new System.Drawing.Point(198, 232);
            this.lblNoticeXLOpen.Name = "lblNoticeXLOpen";
            this.lblNoticeXLOpen.Size = new System.Drawing.Size(236, 24);
            this.lblNoticeXLOpen.TabIndex = 57;
            this.lblNoticeXLOpen.Text = "Start up Excel application...";
            this.lblNoticeXLOpen.Visible = false;
            // 
            // FrmAccUpdateYearEndAC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(627, 268);
            this.Controls.Add(this.lblNoticeXLOpen);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.gbParams);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.hpHelpProvider.SetHelpKeyword(this, "Chapter1_2_17.htm");
            this.hpHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmAccUpdateYearEndAC";
            this.hpHelpProvider.SetShowHelp(this, true);
            this.Text = "Quick Create Accounting Year End";
            this.Activated += new System.EventHandler(this.FrmAccUpdateYearEndAC_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmAccUpdateYearEndAC_Closing);
            this.Load += new System.EventHandler(this.FrmAccUpdateYearEndAC_Load);
            this.BackColorChanged += new System.EventHandler(this.FrmAccUpdateYearEndAC_BackColorChanged);
            this.Enter += new System.EventHandler(this.FrmAccUpdateYearEndAC_Activated);
            this.gbParams.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dsIVT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvwItemSetUpDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvwItemSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvwSaleMan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsAccount1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvwPeriodDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvwBuyer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvwVendor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRIVT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvwStockCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvwMisc)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void FrmAccUpdateYearEndAC_Load(object sender, System.EventArgs e)
        {
            // Clone copies only the schema, so tblMisc starts empty and receives just the Unit
            // rows loaded below.
            tblMisc = ds.MiscTable.Clone();
            // Reads in this method use FrmMain.ConnectionDb, while every write in the worker uses
            // FrmMain.ConnectionStd and its transaction.
            ocCmd = ocProvider.GetCommand();
            ocCmd.Connection = FrmMain.ConnectionDb;
            vsbSetupOdbcCommand();

            // period
            ocCmd.CommandText = "SELECT * FROM PeriodDetail ORDER BY begin_date";
            // Opened only when needed and left open for the later reads.
            if (FrmMain.ConnectionDb.State != ConnectionState.Open)
                   FrmMain.ConnectionDb.Open();
            // A failed load is swallowed and leaves the table empty, but the indexing below needs
            // at least 13 period rows.
            try { dsAccount1.PeriodDetail.Load(ocCmd.ExecuteReader()); }
            catch { }
            ocCmd.CommandText = "SELECT * FROM Misc WHERE misc_status = 'Unit' Order by misc_code";
            try { tblMisc.Load(ocCmd.ExecuteReader()); }
            catch { }
            // The same Unit query runs a second time to fill ds.MiscTable, which dvwMisc shows
            // sorted by misc_status.
            try { ds.MiscTable.Load(ocCmd.ExecuteReader()); }
            catch { }

            ocCmd.CommandText = "SELECT item_id, item_code From InventDetail ";
            // Fills ItemSet, which dvwItemSet sorts by item_code for FactorUOM's Find.
            try { dsIVT.ItemSet.Load(ocCmd.ExecuteReader()); }
            catch { }
            // With begin dates in order, row 0 opens the year and row 12 opens the next one; for
            // twelve monthly periods from 1 January, pdStart is that day and pdFinish is 1 January
            // of the following year.
            pdStart = (DateTime)dvwPeriodDetail[0]["begin_date"];
            pdFinish = (DateTime)dvwPeriodDetail[12]["begin_date"];
            Cursor.Current = Cursors.Default;

            // Saved so that BackColorChanged can put it back.
            pScreenColor = this.BackColor;
            vnewTypeToolbarStatus = LorveNiaEnum.RefreshToolbarText.DisableAll;
            vsbProgramToolbarButton(vnewTypeToolbarStatus);
        }

        public void LoadLabel()
        {
            lblNote.Text = FrmMain.GetWord("lblNote");
            btnCancel.Text = FrmMain.GetWord("btnCancel");
            btnApply.Text = FrmMain.GetWord("btnApply");
            gbParams.Text = FrmMain.GetWord("btnXLApplyFormat");
            // When the user has changed the font, FrmMain.pfFont goes to the form's own controls
            // and to those directly inside gbParams.
            if (FrmMain.pbFontChange)
            {
                foreach (System.Windows.Forms.Control c in this.Controls)
                    c.Font = FrmMain.pfFont;
                foreach (System.Windows.Forms.Control c in gbParams.Controls)
                    c.Font = FrmMain.pfFont;
            }
        }

        /// <summary>
        /// Called once from Load; for each period row, vsbUpdateCostDataBase sets these parameters
        /// by name and executes the command inside the run's transaction.
        /// </summary>
        private void vsbSetupOdbcCommand()
        {
            ocOdbcCmd.Connection = FrmMain.ConnectionStd;
            ocOdbcCmd.CommandText = "insert into " +
            "InventoryCost( item_code, cost_yr, Cost, AvgQty, item_status, issue_date, issue_by ) Values (?,?,?,?,?,?,?)";
            ocOdbcCmd.Parameters.Add("begin_date", OdbcType.DateTime, 0);
            ocOdbcCmd.Parameters.Add("end_date", OdbcType.DateTime, 0);
            ocOdbcCmd.Parameters.Add("close_status", OdbcType.Bit);
            ocOdbcCmd.Parameters.Add("issue_by", OdbcType.NVarChar, 10);
            ocOdbcCmd.Parameters.Add("timestamp", OdbcType.DateTime);
            ocOdbcCmd.Parameters.Add("period_year", OdbcType.Int);
        }
        /// <summary>
        /// Hands this form's toolbar state to GeneralPurpose.RefreshColor.
        /// </summary>
        private void vsbProgramToolbarButton(LorveNiaEnum.RefreshToolbarText pstStatus)
        {
            ocPurpose.RefreshColor(this, pstStatus, "");
        }

        /// <summary>
        /// Also wired to Enter, so the toolbar state is reapplied and the status label cleared
        /// whenever the form becomes active or gains focus.
        /// </summary>
        private void FrmAccUpdateYearEndAC_Activated(object sender, System.EventArgs e)
        {
            vsbProgramToolbarButton(vnewTypeToolbarStatus);
            FrmMain.toolStripStatusLabel2.Text = "";
        }

        /// <summary>
        /// Setting the parent's colour to AliceBlue and back raises BackColorChanged on the parent
        /// form twice and leaves its colour as it was, provided it was not already AliceBlue.
        /// </summary>
        private void vsbScreenNormal()
        {
            Color clr = this.ParentForm.BackColor;
            this.ParentForm.BackColor = Color.AliceBlue;
            this.ParentForm.BackColor = clr;
        }

        /// <summary>
        /// Leaves FrmMain's shared flags at menu revert and toolbar DisableAll, then nudges the
        /// parent's colour through vsbScreenNormal.
        /// </summary>
        private void FrmAccUpdateYearEndAC_Closing(object sender, CancelEventArgs e)
        {
            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.revert;
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            vsbScreenNormal();
            this.Dispose();
            this.Close();
        }


        /// <summary>
        /// Runs on the worker thread after the cost and remaining-quantity steps and executes
        /// ocOdbcCmd once per PeriodDetail row inside FrmMain.pTransaction.
        /// </summary>
        private void vsbUpdateCostDataBase(System.ComponentModel.BackgroundWorker worker)
        {
            OdbcCommand cmd = ocOdbcCmd;
            // Set on every run, because ExecuteInBackGround begins a new transaction each time.
            cmd.Transaction = FrmMain.pTransaction;
            for (int I = 0; I < dvwPeriodDetail.Count; I++)
            {
                // Reports the share of periods done with integer division; row 3 of 13 gives
                // 300/13 = 23.
                worker.ReportProgress((I * 100) / dvwPeriodDetail.Count);
                // Returning early leaves the transaction uncommitted, and ExecuteInBackGround then
                // marks the run as cancelled.
                if (worker.CancellationPending)
                    return;
                cmd.Parameters["begin_date"].Value = dvwPeriodDetail[I]["begin_date"];
                cmd.Parameters["end_date"].Value = dvwPeriodDetail[I]["end_date"];
                cmd.Parameters["close_status"].Value = false;
                cmd.Parameters["issue_by"].Value = FrmMain.psEmployee_id;
                // btnApply_Click sets FrmMain.pdTimeStamp just before the worker starts, so all
                // periods of one run share the same value.
                cmd.Parameters["timestamp"].Value = FrmMain.pdTimeStamp;
                cmd.Parameters["period_year"].Value = dvwPeriodDetail[I]["period_year"];
                // A failure rolls back the whole transaction through DisplayError and clears
                // pbContinue, so nothing from the run is committed.
                try { cmd.ExecuteNonQuery(); }
                catch (Exception ex) { DisplayError(ex.Message); }

            }
        }
        /// <summary>
        /// The first change after a restore only sets pbTbrRefresh; the next change is undone by
        /// restoring pScreenColor. That assignment raises the event again if the colour differs,
        /// and that call finds the flag cleared and sets it once more.
        /// </summary>
        private void FrmAccUpdateYearEndAC_BackColorChanged(object sender, System.EventArgs e)
        {
            if (pbTbrRefresh)
            {
                pbTbrRefresh = false;
                this.BackColor = pScreenColor;
                return;
            }
            pbTbrRefresh = true;
        }


        private void btnApply_Click(object sender, EventArgs e)
        {
            Cursor cur = Cursors.WaitCursor;
            Cursor.Current = cur;
            FrmMain.toolStripProgressBar1.Visible = true;
            FrmMain.toolStripProgressBar1.Value = 5;
            // Stamped on the UI thread before the worker reads it.
            FrmMain.pdTimeStamp = ocPurpose.GetTimeStamp();
            btnCancel.Visible = true;
            // Hiding the control box and disabling Apply stop the form from being closed from the
            // title bar, or the work from starting twice, while the worker runs; RunWorkerAsync
            // throws if the worker is already busy.
            ControlBox = false;
            btnApply.Enabled = false;
            // Runs bgwWorker_DoWork on a thread-pool thread; progress and completion come back
            // through the handlers wired in vsbSetupEvents.
            bgwWorker.RunWorkerAsync();
        }
        private void DoCancel(object sender, EventArgs e)
        {
            // CancelAsync only sets CancellationPending, and the work stops at its next check, so
            // the notice stays up and Cancel stays disabled until the completion handler runs.
            this.lblNoticeXLOpen.Visible = true;
            this.btnCancel.Enabled=false;
            bgwWorker.CancelAsync();
        }

        private bool ExecuteInBackGround(System.ComponentModel.BackgroundWorker worker,
                                       System.ComponentModel.DoWorkEventArgs e)
        {
            // Perform a time consuming operation and report progress.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            // Reset per run, so an error from an earlier run cannot block this run's commit.
            pbContinue = true;
            // Stored on FrmMain so that every command in the steps below can attach to it and
            // DisplayError can roll it back.
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
            worker.ReportProgress(45);
            vsbUpdateCostInvtSet(worker);
            // Reads the old_status flags and balances that vsbUpdateCostInvtSet has just left on
            // StockCard, so it must follow that step.
            vsbUpdateRemainQty();
            worker.ReportProgress(55);
            // A cancel after the first two steps skips the period writes and leaves the
            // transaction uncommitted.
            if (worker.CancellationPending)
            {
                pbContinue = false;
                e.Cancel = true;
            }
            else
            {
                worker.ReportProgress(65);
                if (pbContinue == true)
                    vsbUpdateCostDataBase(worker);
            }
            // Checked again because vsbUpdateCostDataBase can return early on a cancel.
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
                if (pbContinue == true)
                {
                    // Reached only when no step has called DisplayError; a failed commit also goes
                    // to DisplayError, which attempts a rollback.
                    try { FrmMain.pTransaction.Commit(); }
                    catch (Exception ex) { DisplayError(ex.Message); }
                }

            worker.ReportProgress(100);
            Cursor.Current = Cursors.Default;
            // The result is always true; the completion handler goes by e.Cancelled and e.Error
            // instead.
            return true;
        }

        /// <summary>
        /// Loads opening rows from one stored procedure and fills PV_Qty and qty2 per item from a
        /// second one over the previous year. It then appends SO, RD and a third BillDetail status
        /// for the year and scales quantities by unit factors. Finally it walks the rows by item
        /// and date, keeping running balances in issue_precision and qty2 and flagging each item's
        /// last row in old_status.
        /// </summary>
        private void vsbUpdateCostInvtSet(System.ComponentModel.BackgroundWorker worker)
        {
            DataView viw = dvwStockCard;
            viw.RowFilter = "";
            String sStatus = "OB";
            // Row 12's begin date is later written as LastUpdate.
            DateTime dIssueDateFrom = (DateTime)dvwPeriodDetail[0]["begin_date"];
            DateTime dIssueDateTo = (DateTime)dvwPeriodDetail[11]["end_date"];
            DateTime dTimeStamp = (DateTime)dvwPeriodDetail[12]["begin_date"];
            // The BillDetail queries use issue_date < end, so an end date of 31 December becomes 1
            // January and entries at any time on 31 December are included.
            dIssueDateTo = dIssueDateTo.AddDays(1);
            dvwStockCard.RowFilter = "";
            OdbcCommand cmdEdit = new OdbcCommand();
            OdbcCommand cmdAdd = new OdbcCommand();
            OdbcCommand cmdSoItem = new OdbcCommand();
            OdbcCommand cmdPvItem = new OdbcCommand();
            cmdPvItem.Connection = FrmMain.ConnectionStd;
            cmdAdd.Connection = FrmMain.ConnectionStd;
            cmdSoItem.Connection = FrmMain.ConnectionStd;
            cmdEdit.Connection = FrmMain.ConnectionStd;


            cmdPvItem.Transaction = FrmMain.pTransaction;
            cmdAdd.Transaction = FrmMain.pTransaction;
            cmdSoItem.Transaction = FrmMain.pTransaction;
            cmdEdit.Transaction = FrmMain.pTransaction;

            // ODBC binds ? markers by position, not by name, so AvgQty, Qty, timestamp and
            // item_code fill AvgQty, AvgCost, LastUpdate and item_code in the order added.
            cmdEdit.CommandText = "Update InventDetail SET AvgQty = ?, AvgCost = ?, LastUpdate = ? WHERE item_code = ?";
            cmdEdit.Parameters.Add("AvgQty", OdbcType.Double);
            cmdEdit.Parameters.Add("Qty", OdbcType.Double);
            cmdEdit.Parameters.Add("timestamp", OdbcType.DateTime);
            cmdEdit.Parameters.Add("item_code", OdbcType.NVarChar, 20);

            cmdPvItem.CommandText = "EXEC PC_Rf_B_PV_000 ?,?,?";
            // piDatabase 4 selects the _000 procedure and any other value the _002 procedure; both
            // are called with an item code, a begin date and an end date.
            if (FrmMain.piDatabase == 4)
                cmdAdd.CommandText = "Exec PC_Rf_O_SO_000 ?,?,?";
            else
                cmdAdd.CommandText = "Exec PC_Rf_O_SO_002 ?,?,?";

            cmdAdd.Parameters.Add("item_code", OdbcType.NVarChar, 20);
            cmdAdd.Parameters.Add("begin_date", OdbcType.DateTime, 0);
            cmdAdd.Parameters.Add("end_date", OdbcType.DateTime, 0);
            cmdSoItem.Parameters.Add("begin_date", OdbcType.DateTime, 0);
            cmdSoItem.Parameters.Add("end_date", OdbcType.DateTime, 0);

            // Clearing the table drops rows left from an earlier run so they are not counted
            // again.
            try { dvwStockCard.Table.Clear(); }
            catch { }
            if (worker.CancellationPending == false) //for interrupt when cancel
            {
                // A failed load rolls back and ends this step; the remaining-quantity step then
                // returns at once because pbContinue is false.
                try { dsRIVT.StockCard.Load(cmdPvItem.ExecuteReader()); }
                catch (Exception ex) { DisplayError(ex.Message); return; }
            }
            // Every opening row gets the year's start date and the description OB, so it sorts no
            // later than that item's entries for the year.
            for (int I = 0; I < dvwStockCard.Count; I++)
            {
                dvwStockCard[I]["issue_date"] = dIssueDateFrom;
                dvwStockCard[I]["description"] = sStatus;
                dvwStockCard[I].EndEdit();
            }
            worker.ReportProgress(10);
            dvwStockCard.RowFilter = "issue_status = 'OB'";
            dvwStockCard.RowFilter = "";

            double dQty = 0, dQty2 = 0;
            // The range is the year before the start; a start of 1 January runs from 1 January of
            // the previous year up to that day.
            cmdAdd.Parameters["begin_date"].Value = dIssueDateFrom.AddYears(-1);
            cmdAdd.Parameters["end_date"].Value = dIssueDateFrom;
            for (int I = 0; I < dvwStockCard.Count; I++)
            {
                worker.ReportProgress((I * 100) / dvwStockCard.Count);
                if (worker.CancellationPending)
                    break;
                dQty = 0;
                try
                {
                    cmdAdd.Parameters["item_code"].Value = dvwStockCard[I]["item_code"];
                    // Each returned row overwrites PV_Qty and qty2, so when several rows come back
                    // the last one read wins; a failed call leaves the values as loaded.
                    odrOdbc = cmdAdd.ExecuteReader();
                    while (odrOdbc.Read())
                    {
                        try { dQty = Double.Parse(odrOdbc["Qty"].ToString()); }
                        catch { }
                        try { dQty2 = Double.Parse(odrOdbc["qty2"].ToString()); }
                        catch { }
                        dvwStockCard[I]["PV_Qty"] = dQty;
                        dvwStockCard[I]["qty2"] = dQty2;
                        dvwStockCard[I].EndEdit();
                    }
                    odrOdbc.Close();
                }
                catch { }
            }//End For
            worker.ReportProgress(30);
            // These three loads append the year's BillDetail rows to the same StockCard table.
            cmdSoItem.Parameters["begin_date"].Value = dIssueDateFrom;
            cmdSoItem.Parameters["end_date"].Value = dIssueDateTo;
            cmdSoItem.CommandText = "SELECT * FROM BillDetail WHERE issue_status = 'SO' AND issue_date >= ? AND issue_date < ? ";
            if (worker.CancellationPending == false)
            {
                try { dsRIVT.StockCard.Load(cmdSoItem.ExecuteReader()); }
                catch { }
            }

            cmdSoItem.CommandText = "SELECT * FROM BillDetail WHERE issue_status = 'RD' AND issue_date >= ? AND issue_date < ? ";
            if (worker.CancellationPending == false)
            {
                try { dsRIVT.StockCard.Load(cmdSoItem.ExecuteReader()); }
                catch { }
            }
            // The third status depends on piDatabase: 1 reads RV rows whose reserved2 is not 1, 4
            // reads PVEP rows, and any other value reads PV rows.
            if (FrmMain.piDatabase == 1)
                cmdSoItem.CommandText = "SELECT * FROM BillDetail WHERE issue_status = 'RV' AND issue_date >= ? AND issue_date < ? AND reserved2 <> 1 ";
            else if (FrmMain.piDatabase == 4)
                cmdSoItem.CommandText = "SELECT * FROM BillDetail WHERE issue_status = 'PVEP' AND issue_date >= ? AND issue_date < ? ";
            else
                cmdSoItem.CommandText = "SELECT * FROM BillDetail WHERE issue_status = 'PV' AND issue_date >= ? AND issue_date < ? ";

            if (worker.CancellationPending == false)
            {
                try { dsRIVT.StockCard.Load(cmdSoItem.ExecuteReader()); }
                catch { }
            }
            worker.ReportProgress(50);
            // Only rows whose issue_status is not OB are scaled.
            dvwStockCard.RowFilter = "issue_status <> '" + sStatus + "'";
            for (int I = 0; I < dvwStockCard.Count; I++)
            {
                // FactorUOM returns 0 or 1 when no scaling applies, so only factors above 1 change
                // quantities.
                double iFactor = FactorUOM(dvwStockCard[I]["item_code"].ToString(), dvwStockCard[I]["unit_code"].ToString());
                if (iFactor > 1)
                {
                    double Qty = 0;
                    double Qty2 = 0;
                    try { Qty = Double.Parse(dvwStockCard[I]["PV_Qty"].ToString()); }
                    catch { }
                    try { Qty2 = Double.Parse(dvwStockCard[I]["PV_qty2"].ToString()); }
                    catch { }
                    // Only one quantity is scaled: PV_Qty when it is positive, otherwise PV_qty2.
                    // For example, 3 with factor 12 becomes 36, rounded to FrmMain.piDecimalC
                    // places with FrmMain.pMRound.
                    if (Qty > 0)
                    {
                        dvwStockCard[I]["PV_Qty"] = Math.Round(Qty * iFactor, FrmMain.piDecimalC, FrmMain.pMRound);
                        dvwStockCard[I].EndEdit();
                    }
                    else
                        if (Qty2 > 0)
                        {
                            dvwStockCard[I]["PV_qty2"] = Math.Round(Qty2 * iFactor, FrmMain.piDecimalC, FrmMain.pMRound);
                            dvwStockCard[I].EndEdit();
                        }
                }//End if
            }//End For
            worker.ReportProgress(60);
            dvwStockCard.RowFilter = "";
            // Sorting by item and date lets the loop below treat consecutive rows of one item as a
            // group.
            dvwStockCard.Sort = "item_code, issue_date";

            double Sum = 0;
            double CalXQty = 0;
            double nnnQty2 = 0;
            string Col = "";
            // Col holds the current item; Sum is its running balance of PV_Qty minus PV_qty2, and
            // CalXQty adds qty2 when PV_Qty is positive and subtracts it otherwise. Rows (PV_Qty
            // 10, qty2 2) then (PV_qty2 4, qty2 1) give Sum 10 then 6 and CalXQty 2 then 1.
            for (int I = 0; I < dvwStockCard.Count; I++)
            {
                worker.ReportProgress((I * 100) / dvwStockCard.Count);
                if (worker.CancellationPending)
                    break;
                dQty = 0;
                dQty2 = 0;
                nnnQty2 = 0;
                try { dQty = Double.Parse(dvwStockCard[I]["PV_Qty"].ToString()); }
                catch { }
                try { dQty2 = Double.Parse(dvwStockCard[I]["PV_qty2"].ToString()); }
                catch { }
                try { nnnQty2 = Double.Parse(dvwStockCard[I]["qty2"].ToString()); }
                catch { }
                //จะวนทุกๆ แถว ไม่มีการตัด id ของ item code ออก  
                if (Col == dvwStockCard[I]["item_code"].ToString())
                {
                    Sum += dQty - dQty2;
                    if (dQty > 0)
                        CalXQty += nnnQty2;
                    else
                        CalXQty -= nnnQty2;
                }
                else
                {
                    Col = dvwStockCard[I]["item_code"].ToString();
                    Sum = dQty - dQty2;
                    if (dQty > 0)
                        CalXQty = nnnQty2;
                    else CalXQty = nnnQty2 * -1;
                    // When a new item starts, the previous row is the last row of the previous
                    // item, so it is flagged for vsbUpdateRemainQty.
                    if (I > 0)
                    {
                        dvwStockCard[I - 1]["old_status"] = true;
                        dvwStockCard[I - 1].EndEdit();
                    }
                }
                // The last row overall closes the final item.
                if (I == dvwStockCard.Count - 1)
                    dvwStockCard[I]["old_status"] = true;
                // A zero balance also resets the secondary quantity, so the item's next row starts
                // from zero for both.
                if (Sum == 0)
                {
                    Sum = 0;
                    dvwStockCard[I]["issue_precision"] = 0;
                    dvwStockCard[I]["qty2"] = 0;
                    CalXQty = 0;
                }
                else
                {
                    dvwStockCard[I]["issue_precision"] = Sum;
                    // A negative secondary balance is stored as 0, while CalXQty keeps its
                    // negative value for the following rows.
                    if (CalXQty > 0)
                        dvwStockCard[I]["qty2"] = CalXQty;
                    else dvwStockCard[I]["qty2"] = 0;
                }
                dvwStockCard[I].EndEdit();
            }//end for

            worker.ReportProgress(70);

            DataSet dsWholeSet = new DataSet();
            DataSetHelper dshWholeSet = new DataSetHelper(ref dsWholeSet);
            DataTable tblWholeSet = new DataTable("StockCard");
            // Copy keeps the computed balances, so the rows written below are the ones just
            // calculated.
            tblWholeSet = dsRIVT.Tables["StockCard"].Copy();
            dsWholeSet.Tables.Add(tblWholeSet);
            // Only wholeset items are written in the loop below.
            tblWholeSet.DefaultView.RowFilter = "item_type = 'wholeset'";

            if (worker.CancellationPending == false)
            {
                try { dsRIVT.StockCard.Load(cmdSoItem.ExecuteReader()); }
                catch { }
            }
            for (int I = 0; I < tblWholeSet.DefaultView.Count; I++)
            {
                worker.ReportProgress((I * 100) / tblWholeSet.DefaultView.Count);
                if (worker.CancellationPending)
                    break;
                cmdEdit.Parameters["item_code"].Value = tblWholeSet.DefaultView[I]["item_code"];
                cmdEdit.Parameters["AvgQty"].Value = tblWholeSet.DefaultView[I]["qty2"];
                cmdEdit.Parameters["Qty"].Value = tblWholeSet.DefaultView[I]["issue_precision"];
                // Every row gets the begin date of period row 12 as LastUpdate.
                cmdEdit.Parameters["timestamp"].Value = dTimeStamp;

                try
                {
                    // A failure goes through DisplayError, which rolls back and clears pbContinue.
                    cmdEdit.ExecuteNonQuery();
                }
                catch (Exception exp) { DisplayError(exp.Message); }
            }//End for
            worker.ReportProgress(90);
        }

        /// <summary>
        /// Writes to InventDetail the quantity of each item that remains at the year end: the
        /// running balance that vsbUpdateCostInvtSet leaves on the item's last stock-card row (the
        /// row it flags with old_status), with its secondary quantity, stamped with the start of
        /// the following year. The rows written are kept in tblRemainQty.
        /// </summary>
        private void vsbUpdateRemainQty()
        {
            // After a failed write the transaction has been rolled back, and after a cancel it is not
            // committed, so nothing more is written.
            if (pbContinue == false || bgwWorker.CancellationPending)
                return;
            // The start of the next year, as in vsbUpdateCostInvtSet.
            DateTime dTimeStamp = (DateTime)dvwPeriodDetail[12]["begin_date"];
            // Clone gives an empty table with the StockCard schema, so ImportRow below keeps every
            // column.
            tblRemainQty = dsRIVT.StockCard.Clone();
            // Clears the filter left by the previous step so every flagged row is seen.
            dvwStockCard.RowFilter = "";
            for (int I = 0; I < dvwStockCard.Count; I++)
            {
                object oLast = dvwStockCard[I]["old_status"];
                // Unflagged rows can hold DBNull, which is checked before the conversion.
                if (oLast != DBNull.Value && Convert.ToBoolean(oLast))
                    tblRemainQty.ImportRow(dvwStockCard[I].Row);
            }

            OdbcCommand cmdRemain = new OdbcCommand();
            cmdRemain.Connection = FrmMain.ConnectionStd;
            cmdRemain.Transaction = FrmMain.pTransaction;
            // Positional binding again: Qty, AvgQty, timestamp and item_code fill the markers in
            // the order added.
            cmdRemain.CommandText = "UPDATE InventDetail SET Qty = ?, AvgQty = ?, LastUpdate = ? WHERE item_code = ?";
            cmdRemain.Parameters.Add("Qty", OdbcType.Double);
            cmdRemain.Parameters.Add("AvgQty", OdbcType.Double);
            cmdRemain.Parameters.Add("timestamp", OdbcType.DateTime);
            cmdRemain.Parameters.Add("item_code", OdbcType.NVarChar, 20);
            for (int I = 0; I < tblRemainQty.Rows.Count; I++)
            {
                double dQty = 0, dQty2 = 0;
                // A value that fails to parse is written as 0.
                try { dQty = Double.Parse(tblRemainQty.Rows[I]["issue_precision"].ToString()); }
                catch { }
                try { dQty2 = Double.Parse(tblRemainQty.Rows[I]["qty2"].ToString()); }
                catch { }
                cmdRemain.Parameters["Qty"].Value = dQty;
                cmdRemain.Parameters["AvgQty"].Value = dQty2;
                cmdRemain.Parameters["timestamp"].Value = dTimeStamp;
                cmdRemain.Parameters["item_code"].Value = tblRemainQty.Rows[I]["item_code"];
                try { cmdRemain.ExecuteNonQuery(); }
                catch (Exception exp)
                {
                    // DisplayError rolls the transaction back, so the rows left are not written.
                    DisplayError(exp.Message);
                    break;
                }
            }
        }

        /// <summary>
        /// Returns the unit factor of item key for unit key2: 0 when the item is not in ItemSet, 1
        /// when key2 is its misc_code, or factor_qty1 to 5 from the first of misc_code1 to 5 equal
        /// to key2. With misc_code2 "BOX" and factor_qty2 12, key2 "BOX" gives 12. A missing column
        /// or non-double value moves on to the next index; no match returns 0.
        /// </summary>
        private double FactorUOM(string key, string key2)
        {
            double iFactorUom = 0;
            // Find searches only rows visible through the view, so the filter is cleared first.
            dvwItemSet.RowFilter = "";
            // Uses the view's item_code sort and returns -1 when no row matches.
            int found = dvwItemSet.Find(key);
            if (found == -1)
                return iFactorUom;
            if (dvwItemSet[found]["misc_code"].ToString().Trim() == key2)
            {
                iFactorUom = 1;
                return iFactorUom;
            }
            int i = 1;
            while (i <= 5)
            {
                string sComp = "misc_code" + i.ToString();
                try
                {
                    if (dvwItemSet[found][sComp].ToString().Trim() == key2)
                    {
                        string sFac = "factor_qty" + i.ToString();
                        iFactorUom = (double)dvwItemSet[found][sFac];
                        break;
                    }
                }
                catch { }
                i++;
            }
            return iFactorUom;
        }

        /// <summary>
        /// Called from the worker thread; clears pbContinue first so no later commit happens, then
        /// rolls back, ignoring any rollback failure.
        /// </summary>
        private void DisplayError(String strErr)
        {
            pbContinue = false;
            try { FrmMain.pTransaction.Rollback(); }
            catch { }
            MessageBox.Show(strErr, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }

        #region AmendedBackground
        private void vsbSetupEvents()
        {
            bgwWorker.DoWork +=
                  new DoWorkEventHandler(bgwWorker_DoWork);
            bgwWorker.RunWorkerCompleted +=
                new RunWorkerCompletedEventHandler(bgwWorker_RunWorkerCompleted);
            bgwWorker.ProgressChanged +=
                new ProgressChangedEventHandler(bgwWorker_ProgressChanged);
        }

        private void bgwWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread; reported values stay within 0 to 100 because each loop index
            // is below its count.
            FrmMain.toolStripProgressBar1.Value = e.ProgressPercentage;
        }

        private void bgwWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // Returns the result of ExecuteInBackGround; a cancel is reported through its setting
            // e.Cancel.
            e.Result = ExecuteInBackGround(worker, e);
        }
        // This event handler interprets the outcome of the asynchronous
        // operation implemented in the DoWork event handler.
        private void bgwWorker_RunWorkerCompleted
            (object sender, RunWorkerCompletedEventArgs e)
        {
            // First, handle the case where an exception was thrown.
            if (e.Error != null)
            {
                // An exception escaping the work arrives here as e.Error.
                MessageBox.Show(e.Error.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            else if (e.Cancelled)
            {
                // Next, handle the case where the user canceled
                // the operation.
                FrmMain.toolStripProgressBar1.Visible = false;
                // Closing the form raises the Closing handler, which resets FrmMain's shared
                // flags.
                this.Close();
            }
            // Finally, handle the case where the operation succeeded.
            else
            {
                MessageBox.Show(FrmMain.GetWord("msgCancelJob"), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            FrmMain.toolStripProgressBar1.Visible = false;
            Cursor.Current = Cursors.Default;
            // Apply is hidden rather than re-enabled, so the update runs at most once each time
            // the form is opened.
            btnApply.Visible = false;
            btnCancel.Visible = false;
            ControlBox = true;
        }//End bagckGround function

        #endregion AmendedBackground
    }
}
