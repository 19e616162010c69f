/*
 * Runs a three-tab bank check window: the first tab reconciles ticked checks against an offset
 * account and books two ledger rows, the second records or undoes reconciliation for a period's
 * check report, and the third loads detail rows for reports. Toolbar commands arrive as back-color
 * changes and are routed by the selected tab. Saves can check the reference number, advance a
 * counter and build GLTran rows, then write inside one transaction that blnSaveOk and MyRollback
 * stop after the first failure. The RowFilter on Bank or BankxView decides which rows are written.
 * FormLoad must run first to bind lists and prepare commands.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Odbc;
using LorveNiaEnum = LorveNia.LorveNiaEnum;
using System.Threading;


namespace LorveNia
{
	public class FrmBankCheckTR : MDIForm
	{
		/// <summary>
		/// Built once here, and ShowReport keeps reusing it until the selected report name changes.
		/// ReportEdit swaps in a fresh instance for the designer.
		/// </summary>
		RepAccount ReportAccount = new RepAccount();
		/// <summary>
		/// One command serves two loads in FormLoad: the account list first, then the default bank
		/// account. Its CommandText is replaced in between.
		/// </summary>
		OdbcCommand tSQLAccInformation = new OdbcCommand();
		/// <summary>
		/// The reading commands get their parameters once in SetSQL, but their CommandText is
		/// rebuilt on every load because the spend or receive flag and the database choice are
		/// written into the call text.
		/// </summary>
		OdbcCommand tSQLCheck = new OdbcCommand();
		OdbcCommand tSQLCheckDetail = new OdbcCommand();
		OdbcCommand tSQLCheckReport = new OdbcCommand();
		/// <summary>
		/// Its parameters come from SetInsertCommand("Post", ...), and InsertGLTran later fills
		/// them by name, one GLTran row at a time.
		/// </summary>
		OdbcCommand tSQLInsertGLTran = new OdbcCommand();
		/// <summary>
		/// Used only by the check tab save, once for each ticked Bank row.
		/// </summary>
		OdbcCommand tSQLInsertUpdateCheckDetail = new OdbcCommand();
		/// <summary>
		/// The reconcile tab uses this command to insert rows and tSQLUpdateCheck to undo them.
		/// Each has its Reconciled value fixed in SetSQL.
		/// </summary>
		OdbcCommand tSQLInsertCheckDetail = new OdbcCommand();
		OdbcCommand tSQLUpdateCheck = new OdbcCommand();
		ToolTip Tip = new ToolTip();
		/// <summary>
		/// Starts as an empty copy of Bank's schema made in FormLoad. It backs BankxView, so the
		/// reconcile tab never shares rows with the check tab.
		/// </summary>
		DataTable CheckDataTables =new DataTable();
		GeneralPurpose generalPurpose = new GeneralPurpose();
		/// <summary>
		/// The three report lists are swapped into cboReportEdit by the tab change handler, one per
		/// tab, and each is filled by report type in FormLoad.
		/// </summary>
		System.Collections.ArrayList ReportListCheck = new System.Collections.ArrayList();
		System.Collections.ArrayList ReportListBank = new System.Collections.ArrayList();
		System.Collections.ArrayList ReportListDetail = new System.Collections.ArrayList();
		/// <summary>
		/// A copy of the detail list that ReloadReportCombo binds the combo to while the real list
		/// is rebuilt.
		/// </summary>
		System.Collections.ArrayList ReportListDetailKeep = new System.Collections.ArrayList();
		/// <summary>
		/// AccType holds the "AccBank" codes. cOldID and cNewID are clones of it, so each bound
		/// control has its own list and its own current position.
		/// </summary>
		System.Collections.ArrayList AccType = new System.Collections.ArrayList();
		System.Collections.ArrayList cOldID = new System.Collections.ArrayList();
		System.Collections.ArrayList cNewID = new System.Collections.ArrayList();
		/// <summary>
		/// A scratch row reference that both AddGLTran methods reuse while filling the two ledger
		/// rows.
		/// </summary>
		private System.Data.DataRowView CurrentRow;
		/// <summary>
		/// Set by the first grid edit on the reconcile tab and never cleared. After that the
		/// reconcile tab keeps save enabled.
		/// </summary>
		private bool blnLoadComplete;
		/// <summary>
		/// Flips on every back-color change, so FormBackColorChanged acts on every second
		/// notification only.
		/// </summary>
		private bool blnBackColorChanged;
		/// <summary>
		/// True while loading and again from closing onward. FormResizeEnd checks it so that layout
		/// still runs during those phases even when blnFormMoving is set.
		/// </summary>
		private bool blnFormLoading = true;
		/// <summary>
		/// Stays false until the combos are bound and cleared in FormLoad, which keeps
		/// cboBankCode_SelectedIndexChanged from loading checks during setup.
		/// </summary>
		private bool blnFormLoaded;
		/// <summary>
		/// Reset to true at the start of each save. MyRollback clears it, which blocks the
		/// remaining ExecuteNonQuery calls and the commit.
		/// </summary>
		private bool blnSaveOk;
		/// <summary>
		/// Set by the Print and Preview toolbar cases before ShowReport. ShowReport uses it to pick
		/// the print dialog or the preview.
		/// </summary>
		private bool blnIsPrint;
		/// <summary>
		/// Written by the move worker thread with whether the window was maximized when the move
		/// started.
		/// </summary>
		private bool blnFormMoving;
		/// <summary>
		/// The drawn header check box state. It only changes through header clicks, not through
		/// ticks in single rows.
		/// </summary>
		private bool blnHeaderChecked;
		private const int WM_SYSCOMMAND = 0x0112;
		private const int SC_MAXIMIZE = 0xF030;
		private const int SC_RESTORE = 0xF120;
		/// <summary>
		/// The form size taken in the constructor before any saved state is applied. The state and
		/// resize helpers receive it as the base size.
		/// </summary>
		private int Formx, Formy;
		private string strReportType = "";
		/// <summary>
		/// The name of the report ShowReport last built. ReportEdit empties it so the next print
		/// builds the report again.
		/// </summary>
		private string strLastReport;
		/// <summary>
		/// The default bank account read at load. FormClosing writes it back only when it is not
		/// empty.
		/// </summary>
		private string Account;
		/// <summary>
		/// Stays DisableAll after load. FormActivated and the restore command apply it again.
		/// </summary>
		private LorveNiaEnum.RefreshToolbarText currentMode;
		/// <summary>
		/// The back color captured at load. FormBackColorChanged restores it after each toolbar
		/// notification.
		/// </summary>
		private Color myColor;
		private dsCommon dsReport;
		/// <summary>
		/// Feeds the check tab grid. The designer also binds gridControlReport to it, but FormLoad
		/// moves that grid to BankxView.
		/// </summary>
		private System.Data.DataView Bank;
		private System.Windows.Forms.Label lblToDateCheck;
		private System.Windows.Forms.Label lblFromDateCheck;
		private System.Windows.Forms.Label lblAmount;
		private System.Data.DataView AccInformation;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.ComboBox cboBankCode;
		private System.Windows.Forms.ComboBox cboOffsetCode;
		private System.Windows.Forms.DateTimePicker dtpFromDateCheck;
		private System.Windows.Forms.DateTimePicker dtpToDateCheck;
		private System.Windows.Forms.TextBox txtAmount;
		private System.Windows.Forms.Button btnTotal;
		private System.Windows.Forms.Label lblOffsetCode;
		private System.Windows.Forms.RadioButton rbtnRecordReceive;
		private System.Windows.Forms.RadioButton rbtnRecordSpend;
		private System.Windows.Forms.Label lblReferenceNo;
		private System.Windows.Forms.TextBox txtReferenceNo;
		private System.Windows.Forms.Label lblTransactionDate;
		private System.Windows.Forms.DateTimePicker dtpTransactionDate;
		private System.Windows.Forms.TextBox txtNote;
		private System.Windows.Forms.Button btnNewReferenceNo;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
		private System.Windows.Forms.TabPage tabPage3;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
		private System.Windows.Forms.Button btnFilterReportPeriod;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.DateTimePicker dtpReportPeriodTo;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.DateTimePicker dtpReportPeriodFrom;
		private DevExpress.XtraGrid.GridControl gridControlReport;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewReport;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn43;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn44;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn45;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn46;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
		private System.Windows.Forms.Button btnFilterReport;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.DateTimePicker dtpReportTo;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.DateTimePicker dtpReportFrom;
		private System.Windows.Forms.CheckBox checkBox1;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
		private DevExpress.XtraGrid.GridControl gridControlTabPage3;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewTabPage3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn31;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn32;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn33;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn34;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn35;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn36;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn37;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn38;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn39;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn40;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn41;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
		/// <summary>
		/// Rows for the detail tab. ShowReport also uses it as the report source when the report is
		/// not a ledger report.
		/// </summary>
		private System.Data.DataView CheckDetail;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn42;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn33M;
		private System.Windows.Forms.ComboBox cboReportEdit;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Panel panelTop;
		private System.Windows.Forms.Panel panelMain;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl3;
		private dsAccount dsReportAcc;
		/// <summary>
		/// Holds the two balancing rows that the AddGLTran methods build, both for InsertGLTran and
		/// for ledger reports.
		/// </summary>
		private System.Data.DataView GLTran;
		private System.Windows.Forms.DateTimePicker dtpTransactionDateZone;
		private System.Windows.Forms.Button btnRefreshZoneReferenceNo;
		private System.Windows.Forms.TextBox txtReferenceNoZone;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Button btnZoneAmount;
		private System.Windows.Forms.TextBox txtAmountZone;
		private System.Windows.Forms.TextBox txtNoteZone;
		/// <summary>
		/// Lists only accounts flagged as bank accounts, sorted by Acc_ID, for the reconcile tab's
		/// bank lookup.
		/// </summary>
		private System.Data.DataView AccInformationZone;
		private DevExpress.XtraEditors.LookUpEdit lookUpBankAccZone;
		private System.Windows.Forms.Button btnZoomCheck;
		private System.Windows.Forms.Label lblBankCode;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnTabPage3;
		private dsBank dsBanks;
		/// <summary>
		/// Its table is assigned in FormLoad. The reconcile grid and RecordSaveReport read its
		/// RowFilter.
		/// </summary>
		private System.Data.DataView BankxView;
		private System.ComponentModel.Container components = null;

		public FrmBankCheckTR()
		{
			// Captions are written right after the controls exist. Formx and Formy then record the
			// design size before FormLoad restores the saved form state.
			InitializeComponent();
			LoadLabel();
			this.BackColor = FrmMain.pcSkillColor;
			Formx = this.Width;
			Formy = this.Height;
			helpProvider1.HelpNamespace = FrmMain.pszHelpFile;
		}
        
        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
        #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBankCheckTR));
			this.dsReport = new dsCommon();
			this.Bank = new System.Data.DataView();
			this.txtNote = new System.Windows.Forms.TextBox();
			this.lblTransactionDate = new System.Windows.Forms.Label();
			this.dtpTransactionDate = new System.Windows.Forms.DateTimePicker();
			this.lblReferenceNo = new System.Windows.Forms.Label();
			this.txtReferenceNo = new System.Windows.Forms.TextBox();
			this.rbtnRecordReceive = new System.Windows.Forms.RadioButton();
			this.rbtnRecordSpend = new System.Windows.Forms.RadioButton();
			this.lblOffsetCode = new System.Windows.Forms.Label();
			this.btnTotal = new System.Windows.Forms.Button();
			this.txtAmount = new System.Windows.Forms.TextBox();
			this.dtpToDateCheck = new System.Windows.Forms.DateTimePicker();
			this.dtpFromDateCheck = new System.Windows.Forms.DateTimePicker();
			this.lblAmount = new System.Windows.Forms.Label();
			this.lblToDateCheck = new System.Windows.Forms.Label();
			this.lblFromDateCheck = new System.Windows.Forms.Label();
			this.cboBankCode = new System.Windows.Forms.ComboBox();
			this.cboOffsetCode = new System.Windows.Forms.ComboBox();
			this.AccInformation = new System.Data.DataView();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.btnNewReferenceNo = new System.Windows.Forms.Button();
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.splitContainerControl3 = new DevExpress.XtraEditors.SplitContainerControl();
			this.lblBankCode = new System.Windows.Forms.Label();
			this.btnZoomCheck = new System.Windows.Forms.Button();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
			this.lookUpBankAccZone = new DevExpress.XtraEditors.LookUpEdit();
			this.AccInformationZone = new System.Data.DataView();
			this.dsReportAcc = new dsAccount();
			this.btnZoneAmount = new System.Windows.Forms.Button();
			this.txtAmountZone = new System.Windows.Forms.TextBox();
			this.txtNoteZone = new System.Windows.Forms.TextBox();
			this.dtpTransactionDateZone = new System.Windows.Forms.DateTimePicker();
			this.btnRefreshZoneReferenceNo = new System.Windows.Forms.Button();
			this.txtReferenceNoZone = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.btnFilterReportPeriod = new System.Windows.Forms.Button();
			this.label13 = new System.Windows.Forms.Label();
			this.dtpReportPeriodTo = new System.Windows.Forms.DateTimePicker();
			this.label14 = new System.Windows.Forms.Label();
			this.dtpReportPeriodFrom = new System.Windows.Forms.DateTimePicker();
			this.gridControlReport = new DevExpress.XtraGrid.GridControl();
			this.gridViewReport = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemDateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn43 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn44 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn45 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn46 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.gridColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn42 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
			this.btnFilterReport = new System.Windows.Forms.Button();
			this.label15 = new System.Windows.Forms.Label();
			this.dtpReportTo = new System.Windows.Forms.DateTimePicker();
			this.label16 = new System.Windows.Forms.Label();
			this.dtpReportFrom = new System.Windows.Forms.DateTimePicker();
			this.gridControlTabPage3 = new DevExpress.XtraGrid.GridControl();
			this.CheckDetail = new System.Data.DataView();
			this.dsBanks = new dsBank();
			this.gridViewTabPage3 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn28 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.gridColumn29 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn31 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn32 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn33 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn34 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn35 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn36 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn37 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn38 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn39 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn40 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn41 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn33M = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnTabPage3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.repositoryItemLookUpEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.cboReportEdit = new System.Windows.Forms.ComboBox();
			this.panelTop = new System.Windows.Forms.Panel();
			this.panelMain = new System.Windows.Forms.Panel();
			this.GLTran = new System.Data.DataView();
			this.BankxView = new System.Data.DataView();
			((System.ComponentModel.ISupportInitialize)(this.dsReport)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Bank)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AccInformation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).BeginInit();
			this.splitContainerControl3.SuspendLayout();
			this.tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
			this.splitContainerControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpBankAccZone.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AccInformationZone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsReportAcc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControlReport)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewReport)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
			this.tabPage3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
			this.splitContainerControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControlTabPage3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CheckDetail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsBanks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewTabPage3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit5)).BeginInit();
			this.panelTop.SuspendLayout();
			this.panelMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.GLTran)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BankxView)).BeginInit();
			this.SuspendLayout();
			// 
			// dsReport
			// 
			this.dsReport.DataSetName = "dsCommon";
			this.dsReport.Locale = new System.Globalization.CultureInfo("en-US");
			this.dsReport.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// Bank
			// 
			this.Bank.Table = this.dsReport.Bank;
			// 
			// txtNote
			// 
			this.txtNote.Location = new System.Drawing.Point(426, 75);
			this.txtNote.Multiline = true;
			this.txtNote.Name = "txtNote";
			this.txtNote.Size = new System.Drawing.Size(213, 87);
			this.txtNote.TabIndex = 26;
			// 
			// lblTransactionDate
			// 
			this.lblTransactionDate.Location = new System.Drawing.Point(19, 108);
			this.lblTransactionDate.Name = "lblTransactionDate";
			this.lblTransactionDate.Size = new System.Drawing.Size(127, 20);
			this.lblTransactionDate.TabIndex = 25;
			this.lblTransactionDate.Text = "lblTransactionDate";
			this.lblTransactionDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dtpTransactionDate
			// 
			this.dtpTransactionDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpTransactionDate.Location = new System.Drawing.Point(152, 107);
			this.dtpTransactionDate.Name = "dtpTransactionDate";
			this.dtpTransactionDate.Size = new System.Drawing.Size(159, 26);
			this.dtpTransactionDate.TabIndex = 24;
			this.dtpTransactionDate.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
			// 
			// lblReferenceNo
			// 
			this.lblReferenceNo.Location = new System.Drawing.Point(19, 75);
			this.lblReferenceNo.Name = "lblReferenceNo";
			this.lblReferenceNo.Size = new System.Drawing.Size(127, 20);
			this.lblReferenceNo.TabIndex = 23;
			this.lblReferenceNo.Text = "lblReferenceNo";
			this.lblReferenceNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtReferenceNo
			// 
			this.txtReferenceNo.Location = new System.Drawing.Point(152, 75);
			this.txtReferenceNo.Name = "txtReferenceNo";
			this.txtReferenceNo.Size = new System.Drawing.Size(119, 26);
			this.txtReferenceNo.TabIndex = 22;
			// 
			// rbtnRecordReceive
			// 
			this.rbtnRecordReceive.AutoSize = true;
			this.rbtnRecordReceive.Location = new System.Drawing.Point(284, 10);
			this.rbtnRecordReceive.Name = "rbtnRecordReceive";
			this.rbtnRecordReceive.Size = new System.Drawing.Size(111, 22);
			this.rbtnRecordReceive.TabIndex = 21;
			this.rbtnRecordReceive.Text = "rbtnRecordReceive";
			this.rbtnRecordReceive.UseVisualStyleBackColor = true;
			// 
			// rbtnRecordSpend
			// 
			this.rbtnRecordSpend.AutoSize = true;
			this.rbtnRecordSpend.Checked = true;
			this.rbtnRecordSpend.Location = new System.Drawing.Point(110, 10);
			this.rbtnRecordSpend.Name = "rbtnRecordSpend";
			this.rbtnRecordSpend.Size = new System.Drawing.Size(111, 22);
			this.rbtnRecordSpend.TabIndex = 20;
			this.rbtnRecordSpend.TabStop = true;
			this.rbtnRecordSpend.Text = "rbtnRecordSpend";
			this.rbtnRecordSpend.UseVisualStyleBackColor = true;
			// 
			// lblOffsetCode
			// 
			this.lblOffsetCode.Location = new System.Drawing.Point(310, 44);
			this.lblOffsetCode.Name = "lblOffsetCode";
			this.lblOffsetCode.Size = new System.Drawing.Size(110, 20);
			this.lblOffsetCode.TabIndex = 19;
			this.lblOffsetCode.Text = "lblOffsetCode";
			this.lblOffsetCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnTotal
			// 
			this.btnTotal.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.btnTotal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnTotal.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.btnTotal.Image = ((System.Drawing.Image)(resources.GetObject("btnTotal.Image")));
			this.btnTotal.Location = new System.Drawing.Point(278, 139);
			this.btnTotal.MaximumSize = new System.Drawing.Size(30, 24);
			this.btnTotal.MinimumSize = new System.Drawing.Size(30, 24);
			this.btnTotal.Name = "btnTotal";
			this.btnTotal.Size = new System.Drawing.Size(30, 24);
			this.btnTotal.TabIndex = 18;
			this.btnTotal.UseVisualStyleBackColor = false;
			this.btnTotal.Click += new System.EventHandler(this.btnTotal_Click);
			// 
			// txtAmount
			// 
			this.txtAmount.Location = new System.Drawing.Point(152, 139);
			this.txtAmount.Name = "txtAmount";
			this.txtAmount.Size = new System.Drawing.Size(119, 26);
			this.txtAmount.TabIndex = 13;
			this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// dtpToDateCheck
			// 
			this.dtpToDateCheck.Location = new System.Drawing.Point(426, 11);
			this.dtpToDateCheck.Name = "dtpToDateCheck";
			this.dtpToDateCheck.Size = new System.Drawing.Size(181, 26);
			this.dtpToDateCheck.TabIndex = 12;
			this.dtpToDateCheck.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
			// 
			// dtpFromDateCheck
			// 
			this.dtpFromDateCheck.Location = new System.Drawing.Point(114, 11);
			this.dtpFromDateCheck.Name = "dtpFromDateCheck";
			this.dtpFromDateCheck.Size = new System.Drawing.Size(197, 26);
			this.dtpFromDateCheck.TabIndex = 11;
			this.dtpFromDateCheck.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
			// 
			// lblAmount
			// 
			this.lblAmount.Location = new System.Drawing.Point(19, 140);
			this.lblAmount.Name = "lblAmount";
			this.lblAmount.Size = new System.Drawing.Size(127, 20);
			this.lblAmount.TabIndex = 7;
			this.lblAmount.Text = "lblAmount";
			this.lblAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblToDateCheck
			// 
			this.lblToDateCheck.Location = new System.Drawing.Point(325, 13);
			this.lblToDateCheck.Name = "lblToDateCheck";
			this.lblToDateCheck.Size = new System.Drawing.Size(99, 20);
			this.lblToDateCheck.TabIndex = 6;
			this.lblToDateCheck.Text = "lblToDateCheck";
			this.lblToDateCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblFromDateCheck
			// 
			this.lblFromDateCheck.Location = new System.Drawing.Point(19, 13);
			this.lblFromDateCheck.Name = "lblFromDateCheck";
			this.lblFromDateCheck.Size = new System.Drawing.Size(88, 20);
			this.lblFromDateCheck.TabIndex = 5;
			this.lblFromDateCheck.Text = "lblFromDateCheck";
			this.lblFromDateCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboBankCode
			// 
			this.cboBankCode.DisplayMember = "CodeDesc";
			this.cboBankCode.Location = new System.Drawing.Point(114, 44);
			this.cboBankCode.Name = "cboBankCode";
			this.cboBankCode.Size = new System.Drawing.Size(194, 26);
			this.cboBankCode.TabIndex = 4;
			this.cboBankCode.Text = "";
			this.cboBankCode.ValueMember = "Code";
			this.cboBankCode.SelectedIndexChanged += new System.EventHandler(this.cboBankCode_SelectedIndexChanged);
			// 
			// cboOffsetCode
			// 
			this.cboOffsetCode.DisplayMember = "CodeDesc";
			this.cboOffsetCode.Location = new System.Drawing.Point(426, 44);
			this.cboOffsetCode.Name = "cboOffsetCode";
			this.cboOffsetCode.Size = new System.Drawing.Size(213, 26);
			this.cboOffsetCode.TabIndex = 5;
			this.cboOffsetCode.Text = "";
			this.cboOffsetCode.ValueMember = "Code";
			// 
			// AccInformation
			// 
			this.AccInformation.AllowDelete = false;
			this.AccInformation.AllowEdit = false;
			this.AccInformation.AllowNew = false;
			this.AccInformation.Sort = "Acc_ID";
			this.AccInformation.Table = this.dsReport.AccInformation;
			// 
			// btnNewReferenceNo
			// 
			this.btnNewReferenceNo.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.btnNewReferenceNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnNewReferenceNo.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.btnNewReferenceNo.Image = ((System.Drawing.Image)(resources.GetObject("btnNewReferenceNo.Image")));
			this.btnNewReferenceNo.Location = new System.Drawing.Point(277, 75);
			this.btnNewReferenceNo.MaximumSize = new System.Drawing.Size(30, 24);
			this.btnNewReferenceNo.Name = "btnNewReferenceNo";
			this.btnNewReferenceNo.Size = new System.Drawing.Size(30, 24);
			this.btnNewReferenceNo.TabIndex = 124;
			this.btnNewReferenceNo.TabStop = false;
			this.btnNewReferenceNo.UseVisualStyleBackColor = false;
			this.btnNewReferenceNo.Click += new System.EventHandler(this.btnNewReferenceNo_Click);
			// 
			// gridControl1
			// 
			this.gridControl1.DataSource = this.Bank;
			this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl1.Location = new System.Drawing.Point(0, 0);
			this.gridControl1.MainView = this.gridView1;
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
			this.gridControl1.Size = new System.Drawing.Size(662, 207);
			this.gridControl1.TabIndex = 117;
			this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
			// 
			// gridView1
			// 
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn3,
            this.gridColumn1,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn12,
            this.gridColumn13});
			this.gridView1.GridControl = this.gridControl1;
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
			this.gridView1.OptionsFilter.AllowFilterEditor = false;
			this.gridView1.OptionsNavigation.EnterMoveNextColumn = true;
			this.gridView1.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.gridView1.OptionsView.RowAutoHeight = true;
			this.gridView1.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(this.gridView1_CustomDrawColumnHeader);
			this.gridView1.Click += new System.EventHandler(this.gridView1_Click);
			// 
			// gridColumn3
			// 
			this.gridColumn3.Caption = "gridColumn3";
			this.gridColumn3.ColumnEdit = this.repositoryItemCheckEdit1;
			this.gridColumn3.FieldName = "Select";
			this.gridColumn3.Name = "gridColumn3";
			this.gridColumn3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumn3.OptionsColumn.ShowCaption = false;
			this.gridColumn3.Visible = true;
			this.gridColumn3.VisibleIndex = 0;
			this.gridColumn3.Width = 28;
			// 
			// repositoryItemCheckEdit1
			// 
			this.repositoryItemCheckEdit1.AutoHeight = false;
			this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
			this.repositoryItemCheckEdit1.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			// 
			// gridColumn1
			// 
			this.gridColumn1.Caption = "gridColumn1";
			this.gridColumn1.FieldName = "AccountID";
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.Visible = true;
			this.gridColumn1.VisibleIndex = 1;
			this.gridColumn1.Width = 73;
			// 
			// gridColumn4
			// 
			this.gridColumn4.Caption = "gridColumn4";
			this.gridColumn4.DisplayFormat.FormatString = "{0:yyyy/MM/dd}";
			this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumn4.FieldName = "Date";
			this.gridColumn4.Name = "gridColumn4";
			this.gridColumn4.Visible = true;
			this.gridColumn4.VisibleIndex = 2;
			this.gridColumn4.Width = 87;
			// 
			// gridColumn5
			// 
			this.gridColumn5.Caption = "gridColumn5";
			this.gridColumn5.DisplayFormat.FormatString = "n2";
			this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn5.FieldName = "Amount";
			this.gridColumn5.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.gridColumn5.Name = "gridColumn5";
			this.gridColumn5.Visible = true;
			this.gridColumn5.VisibleIndex = 3;
			this.gridColumn5.Width = 102;
			// 
			// gridColumn6
			// 
			this.gridColumn6.Caption = "gridColumn6";
			this.gridColumn6.FieldName = "MC";
			this.gridColumn6.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.gridColumn6.Name = "gridColumn6";
			this.gridColumn6.Visible = true;
			this.gridColumn6.VisibleIndex = 4;
			this.gridColumn6.Width = 88;
			// 
			// gridColumn7
			// 
			this.gridColumn7.Caption = "gridColumn7";
			this.gridColumn7.FieldName = "AC";
			this.gridColumn7.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.gridColumn7.Name = "gridColumn7";
			this.gridColumn7.Visible = true;
			this.gridColumn7.VisibleIndex = 5;
			this.gridColumn7.Width = 78;
			// 
			// gridColumn8
			// 
			this.gridColumn8.Caption = "gridColumn8";
			this.gridColumn8.FieldName = "Post";
			this.gridColumn8.Name = "gridColumn8";
			this.gridColumn8.Visible = true;
			this.gridColumn8.VisibleIndex = 6;
			this.gridColumn8.Width = 56;
			// 
			// gridColumn12
			// 
			this.gridColumn12.Caption = "gridColumn12";
			this.gridColumn12.DisplayFormat.FormatString = "{0:yyyy/MM/dd}";
			this.gridColumn12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumn12.FieldName = "TransDate";
			this.gridColumn12.Name = "gridColumn12";
			this.gridColumn12.Visible = true;
			this.gridColumn12.VisibleIndex = 7;
			this.gridColumn12.Width = 60;
			// 
			// gridColumn13
			// 
			this.gridColumn13.Caption = "gridColumn13";
			this.gridColumn13.FieldName = "Xch";
			this.gridColumn13.Name = "gridColumn13";
			this.gridColumn13.Visible = true;
			this.gridColumn13.VisibleIndex = 8;
			this.gridColumn13.Width = 69;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(676, 421);
			this.tabControl1.TabIndex = 118;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.splitContainerControl3);
			this.tabPage1.Location = new System.Drawing.Point(4, 27);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(668, 390);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "tabPage1";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// splitContainerControl3
			// 
			this.splitContainerControl3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerControl3.Horizontal = false;
			this.splitContainerControl3.Location = new System.Drawing.Point(3, 3);
			this.splitContainerControl3.Name = "splitContainerControl3";
			this.splitContainerControl3.Panel1.Controls.Add(this.lblBankCode);
			this.splitContainerControl3.Panel1.Controls.Add(this.btnZoomCheck);
			this.splitContainerControl3.Panel1.Controls.Add(this.btnNewReferenceNo);
			this.splitContainerControl3.Panel1.Controls.Add(this.lblFromDateCheck);
			this.splitContainerControl3.Panel1.Controls.Add(this.lblTransactionDate);
			this.splitContainerControl3.Panel1.Controls.Add(this.btnTotal);
			this.splitContainerControl3.Panel1.Controls.Add(this.txtNote);
			this.splitContainerControl3.Panel1.Controls.Add(this.lblOffsetCode);
			this.splitContainerControl3.Panel1.Controls.Add(this.dtpTransactionDate);
			this.splitContainerControl3.Panel1.Controls.Add(this.dtpFromDateCheck);
			this.splitContainerControl3.Panel1.Controls.Add(this.cboOffsetCode);
			this.splitContainerControl3.Panel1.Controls.Add(this.lblReferenceNo);
			this.splitContainerControl3.Panel1.Controls.Add(this.lblToDateCheck);
			this.splitContainerControl3.Panel1.Controls.Add(this.cboBankCode);
			this.splitContainerControl3.Panel1.Controls.Add(this.dtpToDateCheck);
			this.splitContainerControl3.Panel1.Controls.Add(this.txtReferenceNo);
			this.splitContainerControl3.Panel1.Controls.Add(this.txtAmount);
			this.splitContainerControl3.Panel1.Controls.Add(this.lblAmount);
			this.splitContainerControl3.Panel1.Text = "Panel1";
			this.splitContainerControl3.Panel2.Controls.Add(this.gridControl1);
			this.splitContainerControl3.Panel2.Text = "Panel2";
			this.splitContainerControl3.Size = new System.Drawing.Size(662, 384);
			this.splitContainerControl3.SplitterPosition = 172;
			this.splitContainerControl3.TabIndex = 118;
			this.splitContainerControl3.Text = "splitContainerControl3";
			// 
			// lblBankCode
			// 
			this.lblBankCode.Location = new System.Drawing.Point(19, 44);
			this.lblBankCode.Name = "lblBankCode";
			this.lblBankCode.Size = new System.Drawing.Size(88, 20);
			this.lblBankCode.TabIndex = 126;
			this.lblBankCode.Text = "lblBankCode";
			this.lblBankCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnZoomCheck
			// 
			this.btnZoomCheck.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.btnZoomCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnZoomCheck.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.btnZoomCheck.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomCheck.Image")));
			this.btnZoomCheck.Location = new System.Drawing.Point(609, 11);
			this.btnZoomCheck.MaximumSize = new System.Drawing.Size(30, 24);
			this.btnZoomCheck.MinimumSize = new System.Drawing.Size(30, 24);
			this.btnZoomCheck.Name = "btnZoomCheck";
			this.btnZoomCheck.Size = new System.Drawing.Size(30, 24);
			this.btnZoomCheck.TabIndex = 125;
			this.btnZoomCheck.UseVisualStyleBackColor = false;
			this.btnZoomCheck.Click += new System.EventHandler(this.btnZoomCheck_Click);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.splitContainerControl1);
			this.tabPage2.Location = new System.Drawing.Point(4, 27);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(668, 390);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "tabPage2";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// splitContainerControl1
			// 
			this.splitContainerControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.splitContainerControl1.Appearance.Options.UseBackColor = true;
			this.splitContainerControl1.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
			this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerControl1.Horizontal = false;
			this.splitContainerControl1.Location = new System.Drawing.Point(3, 3);
			this.splitContainerControl1.Name = "splitContainerControl1";
			this.splitContainerControl1.Panel1.Controls.Add(this.lookUpBankAccZone);
			this.splitContainerControl1.Panel1.Controls.Add(this.btnZoneAmount);
			this.splitContainerControl1.Panel1.Controls.Add(this.txtAmountZone);
			this.splitContainerControl1.Panel1.Controls.Add(this.txtNoteZone);
			this.splitContainerControl1.Panel1.Controls.Add(this.dtpTransactionDateZone);
			this.splitContainerControl1.Panel1.Controls.Add(this.btnRefreshZoneReferenceNo);
			this.splitContainerControl1.Panel1.Controls.Add(this.txtReferenceNoZone);
			this.splitContainerControl1.Panel1.Controls.Add(this.label18);
			this.splitContainerControl1.Panel1.Controls.Add(this.label17);
			this.splitContainerControl1.Panel1.Controls.Add(this.checkBox1);
			this.splitContainerControl1.Panel1.Controls.Add(this.btnFilterReportPeriod);
			this.splitContainerControl1.Panel1.Controls.Add(this.label13);
			this.splitContainerControl1.Panel1.Controls.Add(this.dtpReportPeriodTo);
			this.splitContainerControl1.Panel1.Controls.Add(this.label14);
			this.splitContainerControl1.Panel1.Controls.Add(this.dtpReportPeriodFrom);
			this.splitContainerControl1.Panel1.Text = "Panel1";
			this.splitContainerControl1.Panel2.Controls.Add(this.gridControlReport);
			this.splitContainerControl1.Panel2.Text = "Panel2";
			this.splitContainerControl1.Size = new System.Drawing.Size(662, 384);
			this.splitContainerControl1.SplitterPosition = 102;
			this.splitContainerControl1.TabIndex = 3;
			this.splitContainerControl1.Text = "splitContainerControl1";
			// 
			// lookUpBankAccZone
			// 
			this.lookUpBankAccZone.Location = new System.Drawing.Point(88, 40);
			this.lookUpBankAccZone.Name = "lookUpBankAccZone";
			this.lookUpBankAccZone.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.lookUpBankAccZone.Properties.AutoHeight = false;
			this.lookUpBankAccZone.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
			this.lookUpBankAccZone.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookUpBankAccZone.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.lookUpBankAccZone.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Acc_ID", 50, "Acc_ID"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Acc_Name", 200, "Name")});
			this.lookUpBankAccZone.Properties.DataSource = this.AccInformationZone;
			this.lookUpBankAccZone.Properties.DisplayMember = "Acc_Name";
			this.lookUpBankAccZone.Properties.NullText = "";
			this.lookUpBankAccZone.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
			this.lookUpBankAccZone.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
			this.lookUpBankAccZone.Properties.ValueMember = "Acc_ID";
			this.lookUpBankAccZone.Size = new System.Drawing.Size(168, 24);
			this.lookUpBankAccZone.TabIndex = 133;
			this.lookUpBankAccZone.TabStop = false;
			// 
			// AccInformationZone
			// 
			this.AccInformationZone.AllowDelete = false;
			this.AccInformationZone.AllowEdit = false;
			this.AccInformationZone.AllowNew = false;
			this.AccInformationZone.RowFilter = "BankAccount = true";
			this.AccInformationZone.Sort = "Acc_ID";
			this.AccInformationZone.Table = this.dsReportAcc.AccInformation;
			// 
			// dsReportAcc
			// 
			this.dsReportAcc.DataSetName = "dsAccount";
			this.dsReportAcc.Locale = new System.Globalization.CultureInfo("en-US");
			this.dsReportAcc.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// btnZoneAmount
			// 
			this.btnZoneAmount.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.btnZoneAmount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnZoneAmount.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.btnZoneAmount.Image = ((System.Drawing.Image)(resources.GetObject("btnZoneAmount.Image")));
			this.btnZoneAmount.Location = new System.Drawing.Point(611, 69);
			this.btnZoneAmount.MaximumSize = new System.Drawing.Size(30, 24);
			this.btnZoneAmount.MinimumSize = new System.Drawing.Size(30, 24);
			this.btnZoneAmount.Name = "btnZoneAmount";
			this.btnZoneAmount.Size = new System.Drawing.Size(30, 24);
			this.btnZoneAmount.TabIndex = 130;
			this.btnZoneAmount.UseVisualStyleBackColor = false;
			this.btnZoneAmount.Click += new System.EventHandler(this.btnZoneAmount_Click);
			// 
			// txtAmountZone
			// 
			this.txtAmountZone.Location = new System.Drawing.Point(509, 69);
			this.txtAmountZone.Name = "txtAmountZone";
			this.txtAmountZone.Size = new System.Drawing.Size(96, 26);
			this.txtAmountZone.TabIndex = 129;
			this.txtAmountZone.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtNoteZone
			// 
			this.txtNoteZone.Location = new System.Drawing.Point(88, 69);
			this.txtNoteZone.Name = "txtNoteZone";
			this.txtNoteZone.Size = new System.Drawing.Size(415, 26);
			this.txtNoteZone.TabIndex = 128;
			// 
			// dtpTransactionDateZone
			// 
			this.dtpTransactionDateZone.Location = new System.Drawing.Point(335, 40);
			this.dtpTransactionDateZone.Name = "dtpTransactionDateZone";
			this.dtpTransactionDateZone.Size = new System.Drawing.Size(168, 26);
			this.dtpTransactionDateZone.TabIndex = 127;
			this.dtpTransactionDateZone.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
			// 
			// btnRefreshZoneReferenceNo
			// 
			this.btnRefreshZoneReferenceNo.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.btnRefreshZoneReferenceNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnRefreshZoneReferenceNo.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.btnRefreshZoneReferenceNo.Image = ((System.Drawing.Image)(resources.GetObject("btnRefreshZoneReferenceNo.Image")));
			this.btnRefreshZoneReferenceNo.Location = new System.Drawing.Point(611, 40);
			this.btnRefreshZoneReferenceNo.MaximumSize = new System.Drawing.Size(30, 24);
			this.btnRefreshZoneReferenceNo.Name = "btnRefreshZoneReferenceNo";
			this.btnRefreshZoneReferenceNo.Size = new System.Drawing.Size(30, 24);
			this.btnRefreshZoneReferenceNo.TabIndex = 126;
			this.btnRefreshZoneReferenceNo.TabStop = false;
			this.btnRefreshZoneReferenceNo.UseVisualStyleBackColor = false;
			this.btnRefreshZoneReferenceNo.Click += new System.EventHandler(this.btnRefreshZoneReferenceNo_Click);
			// 
			// txtReferenceNoZone
			// 
			this.txtReferenceNoZone.Location = new System.Drawing.Point(509, 40);
			this.txtReferenceNoZone.Name = "txtReferenceNoZone";
			this.txtReferenceNoZone.Size = new System.Drawing.Size(96, 26);
			this.txtReferenceNoZone.TabIndex = 125;
			// 
			// label18
			// 
			this.label18.BackColor = System.Drawing.Color.Transparent;
			this.label18.Location = new System.Drawing.Point(265, 41);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(62, 20);
			this.label18.TabIndex = 95;
			this.label18.Text = "label18";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label17
			// 
			this.label17.BackColor = System.Drawing.Color.Transparent;
			this.label17.Location = new System.Drawing.Point(5, 40);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(77, 20);
			this.label17.TabIndex = 94;
			this.label17.Text = "label17";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// checkBox1
			// 
			this.checkBox1.Location = new System.Drawing.Point(544, 8);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(112, 21);
			this.checkBox1.TabIndex = 90;
			this.checkBox1.Text = "checkBox1";
			this.checkBox1.UseVisualStyleBackColor = true;
			// 
			// btnFilterReportPeriod
			// 
			this.btnFilterReportPeriod.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.btnFilterReportPeriod.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnFilterReportPeriod.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.btnFilterReportPeriod.Image = ((System.Drawing.Image)(resources.GetObject("btnFilterReportPeriod.Image")));
			this.btnFilterReportPeriod.Location = new System.Drawing.Point(509, 6);
			this.btnFilterReportPeriod.MaximumSize = new System.Drawing.Size(29, 24);
			this.btnFilterReportPeriod.MinimumSize = new System.Drawing.Size(0, 24);
			this.btnFilterReportPeriod.Name = "btnFilterReportPeriod";
			this.btnFilterReportPeriod.Size = new System.Drawing.Size(29, 24);
			this.btnFilterReportPeriod.TabIndex = 89;
			this.btnFilterReportPeriod.UseVisualStyleBackColor = false;
			this.btnFilterReportPeriod.Click += new System.EventHandler(this.btnFilterReportPeriod_Click);
			// 
			// label13
			// 
			this.label13.BackColor = System.Drawing.Color.Transparent;
			this.label13.Location = new System.Drawing.Point(265, 9);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(62, 20);
			this.label13.TabIndex = 1;
			this.label13.Text = "label13";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dtpReportPeriodTo
			// 
			this.dtpReportPeriodTo.Location = new System.Drawing.Point(335, 7);
			this.dtpReportPeriodTo.Name = "dtpReportPeriodTo";
			this.dtpReportPeriodTo.Size = new System.Drawing.Size(168, 26);
			this.dtpReportPeriodTo.TabIndex = 0;
			this.dtpReportPeriodTo.TabStop = false;
			// 
			// label14
			// 
			this.label14.BackColor = System.Drawing.Color.Transparent;
			this.label14.Location = new System.Drawing.Point(5, 9);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(77, 20);
			this.label14.TabIndex = 0;
			this.label14.Text = "label14";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dtpReportPeriodFrom
			// 
			this.dtpReportPeriodFrom.Location = new System.Drawing.Point(88, 7);
			this.dtpReportPeriodFrom.Name = "dtpReportPeriodFrom";
			this.dtpReportPeriodFrom.Size = new System.Drawing.Size(168, 26);
			this.dtpReportPeriodFrom.TabIndex = 0;
			this.dtpReportPeriodFrom.TabStop = false;
			// 
			// gridControlReport
			// 
			this.gridControlReport.DataSource = this.Bank;
			this.gridControlReport.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControlReport.Location = new System.Drawing.Point(0, 0);
			this.gridControlReport.MainView = this.gridViewReport;
			this.gridControlReport.Name = "gridControlReport";
			this.gridControlReport.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit2,
            this.repositoryItemDateEdit,
            this.repositoryItemTextEdit1,
            this.repositoryItemLookUpEdit4});
			this.gridControlReport.Size = new System.Drawing.Size(662, 277);
			this.gridControlReport.TabIndex = 118;
			this.gridControlReport.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewReport});
			// 
			// gridViewReport
			// 
			this.gridViewReport.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn19,
            this.gridColumn20,
            this.gridColumn21,
            this.gridColumn22,
            this.gridColumn23,
            this.gridColumn24,
            this.gridColumn25,
            this.gridColumn26,
            this.gridColumn43,
            this.gridColumn44,
            this.gridColumn45,
            this.gridColumn46,
            this.gridColumn27,
            this.gridColumn42});
			this.gridViewReport.GridControl = this.gridControlReport;
			this.gridViewReport.Name = "gridViewReport";
			this.gridViewReport.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
			this.gridViewReport.OptionsFilter.AllowFilterEditor = false;
			this.gridViewReport.OptionsNavigation.EnterMoveNextColumn = true;
			this.gridViewReport.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.gridViewReport.OptionsView.RowAutoHeight = true;
			this.gridViewReport.OptionsView.ShowFooter = true;
			// 
			// gridColumn19
			// 
			this.gridColumn19.Caption = "gridColumn19";
			this.gridColumn19.ColumnEdit = this.repositoryItemCheckEdit2;
			this.gridColumn19.FieldName = "Reconciled";
			this.gridColumn19.Name = "gridColumn19";
			this.gridColumn19.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumn19.Visible = true;
			this.gridColumn19.VisibleIndex = 0;
			this.gridColumn19.Width = 20;
			// 
			// repositoryItemCheckEdit2
			// 
			this.repositoryItemCheckEdit2.AutoHeight = false;
			this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
			this.repositoryItemCheckEdit2.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.repositoryItemCheckEdit2.EditValueChanged += new System.EventHandler(this.DataEdit);
			// 
			// gridColumn20
			// 
			this.gridColumn20.Caption = "gridColumn20";
			this.gridColumn20.ColumnEdit = this.repositoryItemDateEdit;
			this.gridColumn20.DisplayFormat.FormatString = "{0:yyyy/MM/dd}";
			this.gridColumn20.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumn20.FieldName = "CheckDate";
			this.gridColumn20.Name = "gridColumn20";
			this.gridColumn20.Visible = true;
			this.gridColumn20.VisibleIndex = 1;
			this.gridColumn20.Width = 47;
			// 
			// repositoryItemDateEdit
			// 
			this.repositoryItemDateEdit.AutoHeight = false;
			this.repositoryItemDateEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemDateEdit.Name = "repositoryItemDateEdit";
			this.repositoryItemDateEdit.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repositoryItemDateEdit.EditValueChanged += new System.EventHandler(this.DataEdit);
			// 
			// gridColumn21
			// 
			this.gridColumn21.Caption = "gridColumn21";
			this.gridColumn21.FieldName = "AccountID";
			this.gridColumn21.Name = "gridColumn21";
			this.gridColumn21.Visible = true;
			this.gridColumn21.VisibleIndex = 3;
			this.gridColumn21.Width = 47;
			// 
			// gridColumn22
			// 
			this.gridColumn22.Caption = "gridColumn22";
			this.gridColumn22.DisplayFormat.FormatString = "{0:yyyy/MM/dd}";
			this.gridColumn22.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumn22.FieldName = "Date";
			this.gridColumn22.Name = "gridColumn22";
			this.gridColumn22.Visible = true;
			this.gridColumn22.VisibleIndex = 4;
			this.gridColumn22.Width = 47;
			// 
			// gridColumn23
			// 
			this.gridColumn23.Caption = "gridColumn23";
			this.gridColumn23.DisplayFormat.FormatString = "n2";
			this.gridColumn23.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn23.FieldName = "Amount";
			this.gridColumn23.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.gridColumn23.Name = "gridColumn23";
			this.gridColumn23.Visible = true;
			this.gridColumn23.VisibleIndex = 5;
			this.gridColumn23.Width = 76;
			// 
			// gridColumn24
			// 
			this.gridColumn24.Caption = "gridColumn24";
			this.gridColumn24.FieldName = "MC";
			this.gridColumn24.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.gridColumn24.Name = "gridColumn24";
			this.gridColumn24.Visible = true;
			this.gridColumn24.VisibleIndex = 6;
			this.gridColumn24.Width = 57;
			// 
			// gridColumn25
			// 
			this.gridColumn25.Caption = "gridColumn25";
			this.gridColumn25.FieldName = "AC";
			this.gridColumn25.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.gridColumn25.Name = "gridColumn25";
			this.gridColumn25.Visible = true;
			this.gridColumn25.VisibleIndex = 7;
			this.gridColumn25.Width = 51;
			// 
			// gridColumn26
			// 
			this.gridColumn26.Caption = "gridColumn26";
			this.gridColumn26.FieldName = "Post";
			this.gridColumn26.Name = "gridColumn26";
			this.gridColumn26.Visible = true;
			this.gridColumn26.VisibleIndex = 8;
			this.gridColumn26.Width = 36;
			// 
			// gridColumn43
			// 
			this.gridColumn43.Caption = "gridColumn43";
			this.gridColumn43.DisplayFormat.FormatString = "{0:yyyy/MM/dd}";
			this.gridColumn43.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumn43.FieldName = "TransDate";
			this.gridColumn43.Name = "gridColumn43";
			this.gridColumn43.Visible = true;
			this.gridColumn43.VisibleIndex = 9;
			this.gridColumn43.Width = 38;
			// 
			// gridColumn44
			// 
			this.gridColumn44.Caption = "gridColumn44";
			this.gridColumn44.FieldName = "Xch";
			this.gridColumn44.Name = "gridColumn44";
			this.gridColumn44.Visible = true;
			this.gridColumn44.VisibleIndex = 10;
			this.gridColumn44.Width = 38;
			// 
			// gridColumn45
			// 
			this.gridColumn45.Caption = "gridColumn45";
			this.gridColumn45.DisplayFormat.FormatString = "{0:yyyy/MM/dd}";
			this.gridColumn45.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumn45.FieldName = "ReconcileDate";
			this.gridColumn45.Name = "gridColumn45";
			this.gridColumn45.Visible = true;
			this.gridColumn45.VisibleIndex = 11;
			this.gridColumn45.Width = 38;
			// 
			// gridColumn46
			// 
			this.gridColumn46.Caption = "gridColumn46";
			this.gridColumn46.ColumnEdit = this.repositoryItemLookUpEdit4;
			this.gridColumn46.FieldName = "Acc_ID";
			this.gridColumn46.Name = "gridColumn46";
			this.gridColumn46.Visible = true;
			this.gridColumn46.VisibleIndex = 12;
			this.gridColumn46.Width = 38;
			// 
			// repositoryItemLookUpEdit4
			// 
			this.repositoryItemLookUpEdit4.AutoHeight = false;
			this.repositoryItemLookUpEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEdit4.DisplayMember = "CodeDesc";
			this.repositoryItemLookUpEdit4.Name = "repositoryItemLookUpEdit4";
			this.repositoryItemLookUpEdit4.NullText = "";
			this.repositoryItemLookUpEdit4.ValueMember = "Code";
			// 
			// gridColumn27
			// 
			this.gridColumn27.Caption = "gridColumn27";
			this.gridColumn27.FieldName = "Note";
			this.gridColumn27.Name = "gridColumn27";
			this.gridColumn27.Visible = true;
			this.gridColumn27.VisibleIndex = 13;
			this.gridColumn27.Width = 63;
			// 
			// gridColumn42
			// 
			this.gridColumn42.Caption = "gridColumn42";
			this.gridColumn42.ColumnEdit = this.repositoryItemTextEdit1;
			this.gridColumn42.DisplayFormat.FormatString = "n2";
			this.gridColumn42.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn42.FieldName = "CheckAmount";
			this.gridColumn42.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.gridColumn42.Name = "gridColumn42";
			this.gridColumn42.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "CheckAmount", "{0:n2}")});
			this.gridColumn42.Visible = true;
			this.gridColumn42.VisibleIndex = 2;
			this.gridColumn42.Width = 45;
			// 
			// repositoryItemTextEdit1
			// 
			this.repositoryItemTextEdit1.AutoHeight = false;
			this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
			this.repositoryItemTextEdit1.EditValueChanged += new System.EventHandler(this.DataEdit);
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.splitContainerControl2);
			this.tabPage3.Location = new System.Drawing.Point(4, 25);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(668, 392);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "tabPage3";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// splitContainerControl2
			// 
			this.splitContainerControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.splitContainerControl2.Appearance.Options.UseBackColor = true;
			this.splitContainerControl2.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
			this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerControl2.Horizontal = false;
			this.splitContainerControl2.Location = new System.Drawing.Point(3, 3);
			this.splitContainerControl2.Name = "splitContainerControl2";
			this.splitContainerControl2.Panel1.Controls.Add(this.btnFilterReport);
			this.splitContainerControl2.Panel1.Controls.Add(this.label15);
			this.splitContainerControl2.Panel1.Controls.Add(this.dtpReportTo);
			this.splitContainerControl2.Panel1.Controls.Add(this.label16);
			this.splitContainerControl2.Panel1.Controls.Add(this.dtpReportFrom);
			this.splitContainerControl2.Panel1.Text = "Panel1";
			this.splitContainerControl2.Panel2.Controls.Add(this.gridControlTabPage3);
			this.splitContainerControl2.Panel2.Text = "Panel2";
			this.splitContainerControl2.Size = new System.Drawing.Size(662, 384);
			this.splitContainerControl2.SplitterPosition = 45;
			this.splitContainerControl2.TabIndex = 4;
			this.splitContainerControl2.Text = "splitContainerControl2";
			// 
			// btnFilterReport
			// 
			this.btnFilterReport.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.btnFilterReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnFilterReport.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.btnFilterReport.Image = ((System.Drawing.Image)(resources.GetObject("btnFilterReport.Image")));
			this.btnFilterReport.Location = new System.Drawing.Point(618, 9);
			this.btnFilterReport.MaximumSize = new System.Drawing.Size(29, 24);
			this.btnFilterReport.MinimumSize = new System.Drawing.Size(0, 24);
			this.btnFilterReport.Name = "btnFilterReport";
			this.btnFilterReport.Size = new System.Drawing.Size(29, 24);
			this.btnFilterReport.TabIndex = 89;
			this.btnFilterReport.UseVisualStyleBackColor = false;
			this.btnFilterReport.Click += new System.EventHandler(this.btnFilterReport_Click);
			// 
			// label15
			// 
			this.label15.BackColor = System.Drawing.Color.Transparent;
			this.label15.Location = new System.Drawing.Point(328, 12);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(108, 20);
			this.label15.TabIndex = 1;
			this.label15.Text = "label15";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dtpReportTo
			// 
			this.dtpReportTo.Location = new System.Drawing.Point(444, 10);
			this.dtpReportTo.Name = "dtpReportTo";
			this.dtpReportTo.Size = new System.Drawing.Size(168, 26);
			this.dtpReportTo.TabIndex = 0;
			this.dtpReportTo.TabStop = false;
			// 
			// label16
			// 
			this.label16.BackColor = System.Drawing.Color.Transparent;
			this.label16.Location = new System.Drawing.Point(33, 12);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(110, 20);
			this.label16.TabIndex = 0;
			this.label16.Text = "label16";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dtpReportFrom
			// 
			this.dtpReportFrom.Location = new System.Drawing.Point(151, 10);
			this.dtpReportFrom.Name = "dtpReportFrom";
			this.dtpReportFrom.Size = new System.Drawing.Size(168, 26);
			this.dtpReportFrom.TabIndex = 0;
			this.dtpReportFrom.TabStop = false;
			// 
			// gridControlTabPage3
			// 
			this.gridControlTabPage3.DataSource = this.CheckDetail;
			this.gridControlTabPage3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControlTabPage3.Location = new System.Drawing.Point(0, 0);
			this.gridControlTabPage3.MainView = this.gridViewTabPage3;
			this.gridControlTabPage3.Name = "gridControlTabPage3";
			this.gridControlTabPage3.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit3,
            this.repositoryItemDateEdit1,
            this.repositoryItemLookUpEdit5});
			this.gridControlTabPage3.Size = new System.Drawing.Size(662, 334);
			this.gridControlTabPage3.TabIndex = 119;
			this.gridControlTabPage3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewTabPage3});
			// 
			// CheckDetail
			// 
			this.CheckDetail.Table = this.dsBanks.CheckDetail;
			// 
			// dsBanks
			// 
			this.dsBanks.DataSetName = "dsBank";
			this.dsBanks.Locale = new System.Globalization.CultureInfo("en-US");
			this.dsBanks.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// gridViewTabPage3
			// 
			this.gridViewTabPage3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn28,
            this.gridColumn29,
            this.gridColumn31,
            this.gridColumn32,
            this.gridColumn33,
            this.gridColumn34,
            this.gridColumn35,
            this.gridColumn36,
            this.gridColumn37,
            this.gridColumn38,
            this.gridColumn39,
            this.gridColumn40,
            this.gridColumn41,
            this.gridColumn33M,
            this.gridColumnTabPage3});
			this.gridViewTabPage3.GridControl = this.gridControlTabPage3;
			this.gridViewTabPage3.Name = "gridViewTabPage3";
			this.gridViewTabPage3.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
			this.gridViewTabPage3.OptionsFilter.AllowFilterEditor = false;
			this.gridViewTabPage3.OptionsNavigation.EnterMoveNextColumn = true;
			this.gridViewTabPage3.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.gridViewTabPage3.OptionsView.RowAutoHeight = true;
			// 
			// gridColumn28
			// 
			this.gridColumn28.Caption = "gridColumn28";
			this.gridColumn28.ColumnEdit = this.repositoryItemCheckEdit3;
			this.gridColumn28.FieldName = "Reconciled";
			this.gridColumn28.Name = "gridColumn28";
			this.gridColumn28.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumn28.Visible = true;
			this.gridColumn28.VisibleIndex = 0;
			this.gridColumn28.Width = 49;
			// 
			// repositoryItemCheckEdit3
			// 
			this.repositoryItemCheckEdit3.AutoHeight = false;
			this.repositoryItemCheckEdit3.Name = "repositoryItemCheckEdit3";
			this.repositoryItemCheckEdit3.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			// 
			// gridColumn29
			// 
			this.gridColumn29.Caption = "gridColumn29";
			this.gridColumn29.DisplayFormat.FormatString = "{0:yyyy/MM/dd}";
			this.gridColumn29.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumn29.FieldName = "CheckDate";
			this.gridColumn29.Name = "gridColumn29";
			this.gridColumn29.Visible = true;
			this.gridColumn29.VisibleIndex = 1;
			this.gridColumn29.Width = 74;
			// 
			// gridColumn31
			// 
			this.gridColumn31.Caption = "gridColumn31";
			this.gridColumn31.FieldName = "AccountID";
			this.gridColumn31.Name = "gridColumn31";
			this.gridColumn31.Visible = true;
			this.gridColumn31.VisibleIndex = 3;
			this.gridColumn31.Width = 55;
			// 
			// gridColumn32
			// 
			this.gridColumn32.Caption = "gridColumn32";
			this.gridColumn32.DisplayFormat.FormatString = "{0:yyyy/MM/dd}";
			this.gridColumn32.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumn32.FieldName = "Date";
			this.gridColumn32.Name = "gridColumn32";
			this.gridColumn32.Visible = true;
			this.gridColumn32.VisibleIndex = 4;
			this.gridColumn32.Width = 62;
			// 
			// gridColumn33
			// 
			this.gridColumn33.Caption = "gridColumn33";
			this.gridColumn33.DisplayFormat.FormatString = "n2";
			this.gridColumn33.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn33.FieldName = "Amount";
			this.gridColumn33.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.gridColumn33.Name = "gridColumn33";
			this.gridColumn33.Visible = true;
			this.gridColumn33.VisibleIndex = 5;
			this.gridColumn33.Width = 61;
			// 
			// gridColumn34
			// 
			this.gridColumn34.Caption = "gridColumn34";
			this.gridColumn34.FieldName = "MC";
			this.gridColumn34.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.gridColumn34.Name = "gridColumn34";
			this.gridColumn34.Visible = true;
			this.gridColumn34.VisibleIndex = 6;
			this.gridColumn34.Width = 45;
			// 
			// gridColumn35
			// 
			this.gridColumn35.Caption = "gridColumn35";
			this.gridColumn35.FieldName = "AC";
			this.gridColumn35.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.gridColumn35.Name = "gridColumn35";
			this.gridColumn35.Visible = true;
			this.gridColumn35.VisibleIndex = 7;
			this.gridColumn35.Width = 41;
			// 
			// gridColumn36
			// 
			this.gridColumn36.Caption = "gridColumn36";
			this.gridColumn36.FieldName = "QtyMC";
			this.gridColumn36.Name = "gridColumn36";
			this.gridColumn36.Visible = true;
			this.gridColumn36.VisibleIndex = 8;
			this.gridColumn36.Width = 29;
			// 
			// gridColumn37
			// 
			this.gridColumn37.Caption = "gridColumn37";
			this.gridColumn37.DisplayFormat.FormatString = "{0:yyyy/MM/dd}";
			this.gridColumn37.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumn37.FieldName = "UnitPriceMC";
			this.gridColumn37.Name = "gridColumn37";
			this.gridColumn37.Visible = true;
			this.gridColumn37.VisibleIndex = 9;
			this.gridColumn37.Width = 31;
			// 
			// gridColumn38
			// 
			this.gridColumn38.Caption = "gridColumn38";
			this.gridColumn38.FieldName = "Xch";
			this.gridColumn38.Name = "gridColumn38";
			this.gridColumn38.Visible = true;
			this.gridColumn38.VisibleIndex = 10;
			this.gridColumn38.Width = 31;
			// 
			// gridColumn39
			// 
			this.gridColumn39.Caption = "gridColumn39";
			this.gridColumn39.DisplayFormat.FormatString = "{0:yyyy/MM/dd}";
			this.gridColumn39.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumn39.FieldName = "ReconcileDate";
			this.gridColumn39.Name = "gridColumn39";
			this.gridColumn39.Visible = true;
			this.gridColumn39.VisibleIndex = 11;
			this.gridColumn39.Width = 31;
			// 
			// gridColumn40
			// 
			this.gridColumn40.Caption = "gridColumn40";
			this.gridColumn40.FieldName = "Acc_ID";
			this.gridColumn40.Name = "gridColumn40";
			this.gridColumn40.Visible = true;
			this.gridColumn40.VisibleIndex = 12;
			this.gridColumn40.Width = 31;
			// 
			// gridColumn41
			// 
			this.gridColumn41.Caption = "gridColumn41";
			this.gridColumn41.FieldName = "Note";
			this.gridColumn41.Name = "gridColumn41";
			this.gridColumn41.Visible = true;
			this.gridColumn41.VisibleIndex = 13;
			this.gridColumn41.Width = 50;
			// 
			// gridColumn33M
			// 
			this.gridColumn33M.Caption = "gridColumn33M";
			this.gridColumn33M.DisplayFormat.FormatString = "n2";
			this.gridColumn33M.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn33M.FieldName = "CheckAmount";
			this.gridColumn33M.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.gridColumn33M.Name = "gridColumn33M";
			this.gridColumn33M.Visible = true;
			this.gridColumn33M.VisibleIndex = 2;
			this.gridColumn33M.Width = 51;
			// 
			// gridColumnTabPage3
			// 
			this.gridColumnTabPage3.Caption = "gridColumnTabPage3";
			this.gridColumnTabPage3.FieldName = "Customer";
			this.gridColumnTabPage3.Name = "gridColumnTabPage3";
			this.gridColumnTabPage3.Visible = true;
			this.gridColumnTabPage3.VisibleIndex = 14;
			// 
			// repositoryItemDateEdit1
			// 
			this.repositoryItemDateEdit1.AutoHeight = false;
			this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
			this.repositoryItemDateEdit1.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			// 
			// repositoryItemLookUpEdit5
			// 
			this.repositoryItemLookUpEdit5.AutoHeight = false;
			this.repositoryItemLookUpEdit5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEdit5.DisplayMember = "CodeDesc";
			this.repositoryItemLookUpEdit5.Name = "repositoryItemLookUpEdit5";
			this.repositoryItemLookUpEdit5.NullText = "";
			this.repositoryItemLookUpEdit5.ValueMember = "Code";
			// 
			// cboReportEdit
			// 
			this.cboReportEdit.DisplayMember = "CodeDesc";
			this.cboReportEdit.DropDownWidth = 250;
			this.cboReportEdit.ForeColor = System.Drawing.Color.Blue;
			this.cboReportEdit.Location = new System.Drawing.Point(453, 9);
			this.cboReportEdit.Name = "cboReportEdit";
			this.cboReportEdit.Size = new System.Drawing.Size(197, 26);
			this.cboReportEdit.TabIndex = 125;
			this.cboReportEdit.TabStop = false;
			this.cboReportEdit.ValueMember = "Code";
			// 
			// panelTop
			// 
			this.panelTop.BackColor = System.Drawing.Color.Transparent;
			this.panelTop.Controls.Add(this.rbtnRecordSpend);
			this.panelTop.Controls.Add(this.rbtnRecordReceive);
			this.panelTop.Controls.Add(this.cboReportEdit);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(0, 0);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(676, 40);
			this.panelTop.TabIndex = 126;
			// 
			// panelMain
			// 
			this.panelMain.BackColor = System.Drawing.Color.Transparent;
			this.panelMain.Controls.Add(this.tabControl1);
			this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMain.Location = new System.Drawing.Point(0, 40);
			this.panelMain.Name = "panelMain";
			this.panelMain.Size = new System.Drawing.Size(676, 421);
			this.panelMain.TabIndex = 127;
			// 
			// GLTran
			// 
			this.GLTran.Table = this.dsReportAcc.GLTran;
			// 
			// FrmBankCheckTR
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ClientSize = new System.Drawing.Size(676, 461);
			this.Controls.Add(this.panelMain);
			this.Controls.Add(this.panelTop);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.helpProvider1.SetHelpKeyword(this, "FrmBankCheckTR.htm");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmBankCheckTR";
			this.helpProvider1.SetShowHelp(this, true);
			this.Tag = "1306";
			this.Text = "Bank";
			this.Activated += new System.EventHandler(this.FormActivated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormClosing);
			this.Load += new System.EventHandler(this.FormLoad);
			this.Shown += new System.EventHandler(this.FormShown);
			this.ResizeEnd += new System.EventHandler(this.FrmBank_ResizeEnd);
			this.BackColorChanged += new System.EventHandler(this.FormBackColorChanged);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmMain_Paint);
			this.Enter += new System.EventHandler(this.FormActivated);
			this.Move += new System.EventHandler(this.FrmBank_Move);
			((System.ComponentModel.ISupportInitialize)(this.dsReport)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Bank)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AccInformation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).EndInit();
			this.splitContainerControl3.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
			this.splitContainerControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lookUpBankAccZone.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AccInformationZone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsReportAcc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControlReport)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewReport)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
			this.tabPage3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
			this.splitContainerControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControlTabPage3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CheckDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsBanks)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewTabPage3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit5)).EndInit();
			this.panelTop.ResumeLayout(false);
			this.panelTop.PerformLayout();
			this.panelMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.GLTran)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BankxView)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

        #region Event Handling
        private void FormLoad(object sender, System.EventArgs e)
		{
			// Only the account command is connected here. SetSQL connects the rest further down.
			tSQLAccInformation.Connection = FrmMain.ConnectionStd;
			// Each list is filled for its report type: "BankCheck" for the check tab, "BankRPR"
			// for the reconcile tab and "BankCheckDetail" for the detail tab. The check list is
			// bound first because the form opens on tab 0.
			generalPurpose.SetComboBoxRep("BankCheck", ReportListCheck);
			generalPurpose.SetComboBoxRep("BankRPR", ReportListBank);
			cboReportEdit.DataSource = ReportListCheck;
			generalPurpose.SetComboBoxRep("BankCheckDetail", ReportListDetail);
			// strReportType marks the detail reports as the type the designer saves to and
			// ReloadReportCombo reads back.
			strReportType = "BankCheckDetail";
			if (ReportListDetail.Count == 0)
			{
				// A placeholder entry keeps the detail combo from being empty, because ReportEdit
				// and ShowReport both need a selected value.
				ReportListDetail.Add(new MiscTable("0", "Default"));
			}
			// The clone keeps a second list for ReloadReportCombo to bind to while
			// ReportListDetail is cleared and refilled.
			ReportListDetailKeep = (System.Collections.ArrayList)ReportListDetail.Clone();

			// Clone copies the schema only. The reconcile tab gets its own empty table with Bank's
			// columns, so loading one tab never clears the other's rows.
			CheckDataTables = Bank.Table.Clone();
			// gridControlReport was bound to Bank in the designer. Rebinding it to the copied
			// table separates the reconcile grid from the check grid.
			BankxView.Table = CheckDataTables;
			gridControlReport.DataSource = BankxView;

			FrmMain.SetGridViewFont(gridView1);
			FrmMain.SetGridViewFont(gridViewReport);
			FrmMain.SetGridViewFont(gridViewTabPage3);
			// After Process("0") the start date is read, and after Process("1") the end date. Both
			// report tabs and the reconcile transaction date get these defaults.
			GetPeriodSE DateRange = new GetPeriodSE (); 
			DateRange.Process("0");
			dtpReportPeriodFrom.Value = DateRange.StartDate;
			dtpReportFrom.Value = DateRange.StartDate;
			DateRange.Process("1");
			dtpReportPeriodTo.Value = DateRange.EndDate;
			dtpReportTo.Value = DateRange.EndDate;
			dtpTransactionDateZone.Value = DateRange.EndDate;

			// The bank account codes that feed the bank combo. The same entries, cloned, feed the
			// offset combo and both grid lookups.
			FrmMain.SetComboBoxData("AccBank", AccType);
			// Each combo and lookup gets its own copy of the list. Controls bound to the same list
			// object share one currency position, and picking a bank code would then move the
			// offset code too.
			cOldID = (System.Collections.ArrayList)AccType.Clone();
			cNewID = (System.Collections.ArrayList)AccType.Clone();

			cboBankCode.DataSource = AccType; 
			cboOffsetCode.DataSource = cOldID;
			this.repositoryItemLookUpEdit4.DataSource = cNewID;
			this.repositoryItemLookUpEdit5.DataSource = cNewID;
			// SetSQL has to run before any query, because the loads below and every later reload
			// rely on the parameters it adds.
			SetSQL();

			// The check tab window opens 30 days either side of the program date, with the
			// transaction date on that date itself.
			dtpFromDateCheck.Value = FrmMain.pdDate.AddDays(-30); 
			dtpToDateCheck.Value = FrmMain.pdDate.AddDays(30); 
			dtpTransactionDate.Value = FrmMain.pdDate;
			// Set command for Account
			if (FrmMain.psLanguage == "English") 
			{
				tSQLAccInformation.CommandText = "spUpdateAccount2US";
			}
			else
			{
				tSQLAccInformation.CommandText = "spUpdateAccount2";
			}
			// The shared connection is opened only for the two account reads and closed again
			// right after.
			if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed) 
			{
				FrmMain.ConnectionStd.Open();
			}
			// Get AccInformation
			try
			{
				// A failed account load is swallowed, which leaves the lookup empty while the form
				// still opens.
				dsReportAcc.AccInformation.Load(tSQLAccInformation.ExecuteReader());
			}
			catch {}
			// Get default bank account
			tSQLAccInformation.CommandText = "spGetDefaultAccountBank";
			// ExecuteScalar returns null when the procedure yields no row, and Convert.ToString
			// turns that into an empty account.
			Account = Convert.ToString(tSQLAccInformation.ExecuteScalar()) ;
			FrmMain.ConnectionStd.Close();
			// EditValue matches the lookup's Acc_ID value member, so the default account shows by
			// its Acc_Name display text.
			lookUpBankAccZone.EditValue = Account;

			Cursor.Current = System.Windows.Forms.Cursors.Default;
			myColor = this.BackColor;
			// DisableAll leaves the toolbar inactive until Total or a grid edit enables saving.
			currentMode = LorveNiaEnum.RefreshToolbarText.DisableAll;
			SetColor(currentMode); //default mode

			// Clearing the selections after binding means the first real pick raises
			// SelectedIndexChanged. The handler ignores earlier changes because blnFormLoaded is
			// set only after this.
			cboBankCode.SelectedIndex = -1;
			cboOffsetCode.SelectedIndex = -1;

			blnFormLoaded = true;
			// cboReportEdit is bound to the check list at this point, so the last used report is
			// looked up among those entries.
			ShowReportComboData();

			// Attached only after the saved form state is applied, so restoring the size does not
			// run the resize handler early. The handler is called directly instead when the main
			// window is maximized.
			this.SizeChanged +=new EventHandler(FormResizeEnd);
			generalPurpose.GetFormState(this);
			// Grid layouts are restored after the form state, and are saved again in FormClosing.
			GridLayoutState(false);
			if (FrmMain.pbIsMaximized)
				FormResizeEnd(this, new System.EventArgs());
			// From here on FormResizeEnd honors blnFormMoving, except during closing.
			blnFormLoading = false;
		}

		/// <summary>
		/// Writes Account back as the default bank account through the ODBC call escape, with one
		/// positional parameter. FormClosing is its only caller.
		/// </summary>
		private void UpdateDefaultAccount()
		{
			OdbcCommand AccountCMD = new OdbcCommand();
			AccountCMD.Connection = FrmMain.ConnectionStd;
			AccountCMD.CommandText = "{call spSaveDefaultAccountBank (?)}";
			// The account id is limited to 15 characters, the same width used for Acc_ID elsewhere
			// on this form.
			AccountCMD.Parameters.Add("Acc_ID", System.Data.Odbc.OdbcType.NVarChar, 15).Value = Account;
			if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			AccountCMD.ExecuteNonQuery();
			FrmMain.ConnectionStd.Close();
		}

		/// <summary>
		/// Every caption comes from FrmMain.GetWord. Most reconcile and detail columns copy a check
		/// tab caption, so the three grids share wording for the same field names.
		/// </summary>
		public void LoadLabel ()
		{
			lblFromDateCheck.Text = FrmMain.GetWord("label12");
			lblToDateCheck.Text = FrmMain.GetWord("label13");
			lblAmount.Text = FrmMain.GetWord("label37");
			label17.Text = FrmMain.GetWord("label17");
			lblOffsetCode.Text = FrmMain.GetWord("rbtnBankOffSet");
			lblReferenceNo.Text = FrmMain.GetWord("label18");
			lblTransactionDate.Text = FrmMain.GetWord("label7");
			lblBankCode.Text = FrmMain.GetWord("rbtnBankCode");
			// The report tab labels reuse the check tab's from and to captions instead of fetching
			// the words again.
			label14.Text = lblFromDateCheck.Text;
			label13.Text = lblToDateCheck.Text;
			label16.Text = lblFromDateCheck.Text;
			label15.Text = lblToDateCheck.Text;
			label18.Text = lblTransactionDate.Text;
			tabPage1.Text = FrmMain.GetWord("tabPage1");
			tabPage2.Text = FrmMain.GetWord("tabPage2");
			tabPage3.Text = FrmMain.GetWord("tabPage3");
			rbtnRecordSpend.Text = FrmMain.GetWord("rbtnRecordSpend"); 
			rbtnRecordReceive.Text = FrmMain.GetWord("rbtnRecordReceive"); 
			checkBox1.Text = FrmMain.GetWord("chbNotPrint");

			Tip.SetToolTip(btnZoomCheck, FrmMain.GetWord("Untitled"));
			Tip.SetToolTip(btnTotal, FrmMain.GetWord("Untitled"));
			Tip.SetToolTip(btnFilterReportPeriod, FrmMain.GetWord("Untitled"));
			Tip.SetToolTip(btnZoneAmount, FrmMain.GetWord("Untitled"));
			Tip.SetToolTip(btnFilterReport, FrmMain.GetWord("Untitled"));
			Tip.SetToolTip(btnNewReferenceNo, FrmMain.GetWord("Untitled1531972643"));
			Tip.SetToolTip(btnRefreshZoneReferenceNo, FrmMain.GetWord("Untitled1531972643"));

			// Index 0 is the Acc_ID column and index 1 the Acc_Name column, in the order the
			// designer added them.
			lookUpBankAccZone.Properties.Columns[0].Caption =FrmMain.GetWord("rbtnBankCode"); 
			lookUpBankAccZone.Properties.Columns[1].Caption = FrmMain.GetWord("Untitled353960647");
			lookUpBankAccZone.Properties.AppearanceDropDown.Font = (System.Drawing.Font)FrmMain.pfFont;

			gridColumn1.Caption = FrmMain.GetWord("Account ID");
			gridColumn4.Caption = FrmMain.GetWord("Untitled306430032");
			gridColumn5.Caption = FrmMain.GetWord("amount");
			gridColumn6.Caption = FrmMain.GetWord("Untitled1305808280");
			gridColumn7.Caption = FrmMain.GetWord("Untitled1537462550");
			gridColumn8.Caption = FrmMain.GetWord("label18");
			gridColumn12.Caption = FrmMain.GetWord("label7");
			gridColumn13.Caption = FrmMain.GetWord("Untitled67398620");

			// gridColumn21 to gridColumn44 mirror gridColumn1 to gridColumn13 field by field:
			// AccountID, Date, Amount, MC, AC, Post, TransDate and Xch.
			gridColumn21.Caption = gridColumn1.Caption; 
			gridColumn22.Caption = gridColumn4.Caption; 
			gridColumn23.Caption = gridColumn5.Caption;
			gridColumn24.Caption = gridColumn6.Caption;
			gridColumn25.Caption = gridColumn7.Caption;
			gridColumn26.Caption = gridColumn8.Caption;
			gridColumn43.Caption = gridColumn12.Caption;
			gridColumn44.Caption = gridColumn13.Caption;
			gridColumn45.Caption = FrmMain.GetWord("Untitled1539307791");
			gridColumn19.Caption = FrmMain.GetWord("chbNotPrint");
			gridColumn20.Caption = FrmMain.GetWord("Untitled134243155");
			gridColumn46.Caption = FrmMain.GetWord("Untitled1687680724");
			gridColumn27.Caption = FrmMain.GetWord("Untitled2069876440");
			gridColumn42.Caption = FrmMain.GetWord("label17");

            gridColumn31.Caption = gridColumn1.Caption;
            gridColumn32.Caption = gridColumn4.Caption; 
            gridColumn33.Caption = gridColumn5.Caption; 
            gridColumn34.Caption = gridColumn6.Caption;
            gridColumn35.Caption = gridColumn7.Caption;
            gridColumn36.Caption = gridColumn8.Caption;
            gridColumn37.Caption = gridColumn12.Caption;
            gridColumn38.Caption = gridColumn13.Caption;
            gridColumn39.Caption = gridColumn45.Caption;
			gridColumn28.Caption = gridColumn19.Caption;
            gridColumn29.Caption = gridColumn20.Caption; 
            gridColumn40.Caption = lblBankCode.Text;
            gridColumn41.Caption = gridColumn27.Caption;
            gridColumn33M.Caption = gridColumn42.Caption;
            gridColumnTabPage3.Caption = gridColumn46.Caption;

			// The control sizes are stored only when the main form reports a font change.
			if (FrmMain.pbFontChange)
			{
				generalPurpose.ControlsSizeSave(this, Formx, Formy);
			}
		}
		/// <summary>
		/// Wired to both Activated and Enter, so the toolbar mode and the status text reset each
		/// time focus returns to this form.
		/// </summary>
		private void FormActivated(object sender,System.EventArgs e)
		{
			SetColor(currentMode);
			FrmMain.toolStripStatusLabel2.Text = "";
		}
		/// <summary>
		/// Every command shares FrmMain.ConnectionStd, so the save commands can join the
		/// transaction held in FrmMain.pTransaction.
		/// </summary>
		private void SetSQL()
		{
			tSQLCheck.Connection = FrmMain.ConnectionStd;
			tSQLCheckDetail.Connection = FrmMain.ConnectionStd;
			tSQLCheckReport.Connection = FrmMain.ConnectionStd;
			tSQLInsertGLTran.Connection = FrmMain.ConnectionStd;
			tSQLInsertUpdateCheckDetail.Connection = FrmMain.ConnectionStd;
			tSQLInsertCheckDetail.Connection = FrmMain.ConnectionStd;
			tSQLUpdateCheck.Connection = FrmMain.ConnectionStd;

			// Insert of Gl transaction
			generalPurpose.SetInsertCommand("Post", tSQLInsertGLTran);

			// SQL for Check/Receive
			tSQLCheck.Parameters.Add("Acc_ID", System.Data.Odbc.OdbcType.NVarChar, 15);
			// ODBC binds parameters by position to the "?" markers, so these three must stay in
			// this order: account, from date, to date. The names only serve for lookup.
			tSQLCheck.Parameters.Add("@DateFrom1", System.Data.Odbc.OdbcType.DateTime, 0);
			tSQLCheck.Parameters.Add("@DateTo1", System.Data.Odbc.OdbcType.DateTime, 0);

			tSQLCheckDetail.Parameters.Add("@DateFrom1", System.Data.Odbc.OdbcType.DateTime, 0);
			tSQLCheckDetail.Parameters.Add("@DateTo1", System.Data.Odbc.OdbcType.DateTime, 0);

			// The report call text has three markers, filled in order by the reconciled flag, the
			// from date and the to date.
			tSQLCheckReport.Parameters.Add("Reconciled", System.Data.Odbc.OdbcType.Bit);
			tSQLCheckReport.Parameters.Add("@DateFrom1", System.Data.Odbc.OdbcType.DateTime, 0);
			tSQLCheckReport.Parameters.Add("@DateTo1", System.Data.Odbc.OdbcType.DateTime, 0);

			//Insert of Check/Receive detail
			tSQLInsertUpdateCheckDetail.CommandText = "spInsertUpdateCheckDetail";
			// The procedure receives the parameters in the order they are added here: employee,
			// offset account, reconcile date, time stamp, row Qty.
			tSQLInsertUpdateCheckDetail.Parameters.Add("@Employee_ID",  System.Data.Odbc.OdbcType.NVarChar, 10);
			tSQLInsertUpdateCheckDetail.Parameters.Add("Acc_ID",  System.Data.Odbc.OdbcType.NVarChar, 15);
			tSQLInsertUpdateCheckDetail.Parameters.Add("ReconcileDate",  System.Data.Odbc.OdbcType.DateTime, 0);
			tSQLInsertUpdateCheckDetail.Parameters.Add("@IDLeak",  System.Data.Odbc.OdbcType.DateTime);
			tSQLInsertUpdateCheckDetail.Parameters.Add("Qty",  System.Data.Odbc.OdbcType.Int);

			// Insert of Check/Receive
			tSQLInsertCheckDetail.CommandText = "spInsertCheckDetail";
			tSQLInsertCheckDetail.Parameters.Add("@Employee_ID", System.Data.Odbc.OdbcType.NVarChar,10);
			// Reconciled is fixed once here, true for inserts and false in spUpdateCheck below.
			// Per-row code sets only the other parameters, so it must not reuse these commands for
			// the opposite state.
			tSQLInsertCheckDetail.Parameters.Add("Reconciled", System.Data.Odbc.OdbcType.Bit).Value = true;
			tSQLInsertCheckDetail.Parameters.Add("CheckDate", System.Data.Odbc.OdbcType.DateTime, 0);
			tSQLInsertCheckDetail.Parameters.Add("CheckAmount", System.Data.Odbc.OdbcType.Double);
			tSQLInsertCheckDetail.Parameters.Add("@IDLeak", System.Data.Odbc.OdbcType.DateTime);
			tSQLInsertCheckDetail.Parameters.Add("Qty", System.Data.Odbc.OdbcType.Int);

			// The undo command needs only the employee, the fixed false flag, the time stamp and
			// the row Qty.
			tSQLUpdateCheck.CommandText = "spUpdateCheck";
			tSQLUpdateCheck.Parameters.Add("@Employee_ID", System.Data.Odbc.OdbcType.NVarChar,10);
			tSQLUpdateCheck.Parameters.Add("Reconciled", System.Data.Odbc.OdbcType.Bit).Value = false;
			tSQLUpdateCheck.Parameters.Add("@IDLeak", System.Data.Odbc.OdbcType.DateTime);
			tSQLUpdateCheck.Parameters.Add("Qty", System.Data.Odbc.OdbcType.Int);
		}
		
		private void SetColor(LorveNiaEnum.RefreshToolbarText tempMode)
		{
			// The detail tab passes its grid name so the color refresh treats that grid specially.
			// Other tabs pass an empty name.
			if (tabControl1.SelectedIndex == 2)
			{
				generalPurpose.RefreshColor(this, tempMode,"gridViewTabPage3");
				return;
			}
			generalPurpose.RefreshColor(this, tempMode,"");
		}
		
		private void ChangeColor()
		{
			// The parent's color is set to a different value and back, so the parent sees a change
			// even though the final color is unchanged.
			Color BackColor = this.ParentForm.BackColor;
			this.ParentForm.BackColor  = System.Drawing.Color.AliceBlue;
			this.ParentForm.BackColor  =  BackColor;
		}
		private void FormClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Marking the form as loading again lets FormResizeEnd lay out normally while closing.
			blnFormLoading = true;
			GridLayoutState(true);
			// The default bank account is saved only when one was read at load, because an empty
			// value is never written back.
			if (string.IsNullOrEmpty (Account) == false)
			{
				UpdateDefaultAccount();
			}
			generalPurpose.SaveFormState(this, Formx, Formy);
			// These flags tell the main form which menu and toolbar state to restore. ChangeColor
			// then makes the parent notice the change.
			FrmMain.pbMenu = true ;
			FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionBankTR;
			FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
			ChangeColor();
			// Dispose is called inside the Closing handler, after layout, state and menu flags are
			// stored. Nothing on the form may be used after this point.
			base.Dispose();
		}
		/// <summary>
		/// Called with false once in FormLoad and with true once in FormClosing. Each grid view has
		/// its own registry key.
		/// </summary>
		private void GridLayoutState(bool blnSave)
		{
			if (blnSave)
			{
				// Layout keys combine the form caption with the view name, so renaming the form
				// text or a view loses its saved layout.
				gridView1.SaveLayoutToRegistry(@"Software\" + this.Text + gridView1.Name);
				gridViewReport.SaveLayoutToRegistry(@"Software\" + this.Text + gridViewReport.Name);
				gridViewTabPage3.SaveLayoutToRegistry(@"Software\" + this.Text + gridViewTabPage3.Name);
				return;
			}
			gridView1.RestoreLayoutFromRegistry(@"Software\" + this.Text + gridView1.Name);
			gridViewReport.RestoreLayoutFromRegistry(@"Software\" + this.Text + gridViewReport.Name);
			gridViewTabPage3.RestoreLayoutFromRegistry(@"Software\" + this.Text + gridViewTabPage3.Name);
		}
		/// <summary>
		/// Toolbar commands reach this form as back-color changes, and the flag flips on every
		/// notification, so only every second change runs a command. Setting BackColor back to
		/// myColor raises this event again. Any new code that changes the back color shifts the
		/// pairing.
		/// </summary>
		private void FormBackColorChanged(object sender, System.EventArgs e)
		{
			if (!blnBackColorChanged)
			{
				blnBackColorChanged = true;
				return;
			}
			blnBackColorChanged = false;
			this.BackColor = myColor;
			// Tab 0 is the check tab, tab 1 the reconcile tab and tab 2 the detail tab.
			// FrmMain.pToolBar names the command.
			switch (FrmMain.pToolBar)
			{
				case (LorveNiaEnum.TableMovementText.RecordSave):
					if (tabControl1.SelectedIndex==0)
						RecordSave();
					else
						RecordSaveReport();
					break;
				// On tab 0 restore reloads the checks. On tab 1 and on tab 2 it reloads the
				// reconcile tab, and it also clears that tab's reference and amount.
				case (LorveNiaEnum.TableMovementText.RecordRestore):
					if (tabControl1.SelectedIndex==0)
					{
						RecordRestore();
						txtAmount.Text = "";
						txtReferenceNo.Text = "";
					}
					else
					{
						FilterReportPeriod();
						txtReferenceNoZone.Text = "";
						txtAmountZone.Text = "";
					}
					SetColor(currentMode);
					break;
				case (LorveNiaEnum.TableMovementText.Print):
					blnIsPrint = true;
					// On the reconcile tab, a zero or unreadable amount prints the grid as shown.
					// Otherwise the selected report is built from the ledger rows.
					if (tabControl1.SelectedIndex==1)
					{
						double DQTY=0;
						try
						{
							DQTY = double.Parse(txtAmountZone.Text);
						}
						catch {}
						if (DQTY == 0)
							gridControlReport.Print();
						else
							ShowReport();
					}
					else
					{
						ShowReport();
					}
					break;
				case (LorveNiaEnum.TableMovementText.Preview):
					blnIsPrint = false;
					if (tabControl1.SelectedIndex==1)
					{
						double DQTY=0;
						try
						{
							DQTY = double.Parse(txtAmountZone.Text);
						}
						catch {}
						if (DQTY == 0)
							gridControlReport.ShowPrintPreview();
						else
							ShowReport();
					}
					else
					{
						ShowReport();
					}
					break;
				// The report designer opens only from the detail tab, and only with a report
				// selected.
				case (LorveNiaEnum.TableMovementText.ReportEdit):
					if (tabControl1.SelectedIndex==2 && cboReportEdit.SelectedIndex!=-1)
						ReportEdit();
					break;
				case (LorveNiaEnum.TableMovementText.ReportDelete):
					// At least one report must remain in the list, so the last entry cannot be
					// deleted.
					if (tabControl1.SelectedIndex==2 && cboReportEdit.Items.Count > 1)
					{
						if (generalPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_report) == System.Windows.Forms.DialogResult.Yes)
						{
							// Report
							generalPurpose.DeleteReport (ReportListDetail, ReportListDetailKeep, cboReportEdit);
						}
					}
					break;
				// Export covers only the two report grids, each titled by its tab caption.
				case (LorveNiaEnum.TableMovementText.Excel):
					if (tabControl1.SelectedIndex==1)
						FrmMain.ShowExcel(tabPage2.Text, gridControlReport, this);
					else if (tabControl1.SelectedIndex==2)
						FrmMain.ShowExcel(tabPage3.Text, gridControlTabPage3, this);
					break;
			}
		}
		
		/// <summary>
		/// Saves the check tab. After the checks and counter update it reconciles each ticked Bank
		/// row and inserts the two GLTran rows in one transaction, then clears the grid, amount and
		/// reference whatever the outcome.
		/// </summary>
		private void RecordSave()
		{
			// With no offset account chosen, the save is dropped without a message.
			if (cboOffsetCode.SelectedIndex == -1) return;
			// Check reference no empty or not
			if (string.IsNullOrEmpty (txtReferenceNo.Text) == true)
			{
				generalPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.No_Reference_Voucher_no);
				return;
			}

			// Check Existing
			if (generalPurpose.CheckExisting(1, txtReferenceNo.Text))
			{	
				generalPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Reference_Voucher_No);
				return;
			}

			// Check Checking Number
			string DocRef="";
			if (FrmMain.pbIsNoByModule)
			{
				// The last-number counter is read and possibly saved here, outside the transaction
				// opened further down. A later rollback does not undo the new stored number.
				DocRef=generalPurpose.GetLastNumberDep("BankCheckNo", "OB");
				// A plain text comparison, with a longer number counted as later, as
				// SaveLastNumberDep does: "CK0100" beats "CK0099", and "100" beats "99".
				if (string.Compare(DocRef,txtReferenceNo.Text) < 0 || txtReferenceNo.Text.Length > DocRef.Length)
				{
					generalPurpose.SaveLastNumberDep("BankCheckNo", "OB", txtReferenceNo.Text);
				}
			}
			else
			{
				DocRef=generalPurpose.GetLastNumber("CheckingNo");
				if (string.Compare(DocRef,txtReferenceNo.Text) < 0 || txtReferenceNo.Text.Length > DocRef.Length)
				{
					generalPurpose.SaveLastNumber("CheckingNo", txtReferenceNo.Text);
				}
			}

			// Every save starts as successful. Only MyRollback, called from a failing write, turns
			// it off.
			blnSaveOk = true ;
			// Refresh timestamp
			FrmMain.pdTimeStamp = generalPurpose.GetTimeStamp();
			
			// The reference number has already been checked and stored by this point, so an empty
			// grid still uses up the counter step but writes no ledger rows.
			if (Bank.Count <= 0) return;

			// CalculateTotal must run before AddGLTranCheck. It sets the "Select = true" filter
			// and rewrites txtAmount in "n2" form, and AddGLTranCheck then parses txtAmount with
			// double.TryParse. For example, 1200 + 34.5 becomes "1,234.50", which parses back to
			// 1234.5.
			CalculateTotal();
			AddGLTranCheck();
			if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
				FrmMain.ConnectionStd.Open();
				
			// Transation
			FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
			// The update loop below walks Bank while its RowFilter is still "Select = true" from
			// CalculateTotal, so only the ticked checks are reconciled. Clearing or changing the
			// filter before this point would reconcile every loaded row.
			tSQLInsertUpdateCheckDetail.Transaction = FrmMain.pTransaction;
			UpdateCheckDetail();
			if (blnSaveOk)
			{
				tSQLInsertGLTran.Transaction = FrmMain.pTransaction;
				// The ledger rows go in only when every check update succeeded, and they use the
				// same transaction.
				InsertGLTran();
			}
			if (blnSaveOk)
			{
				try
				{
					// A commit failure also goes through MyRollback, so the user sees one message
					// for any failure.
					FrmMain.pTransaction.Commit();
					SetColor(LorveNiaEnum.RefreshToolbarText.DisableAll);
				}
				catch (System.Exception eTrans)
				{
					MyRollback(eTrans.Message);
				}
			}
			FrmMain.ConnectionStd.Close();

			// The filter is cleared before the table is emptied, and the grid is then left blank
			// until the next reload.
			Bank.RowFilter = "";
			try
			{
				Bank.Table.Clear();
			}
			catch {}
			txtAmount.Text = "";
			txtReferenceNo.Text = "";
		}

		/// <summary>
		/// On the reconcile tab, a zero or missing amount skips the reference checks and ledger
		/// rows, but rows in the view are still written. With checkBox1 ticked, the rows are
		/// switched back to not reconciled instead of inserted.
		/// </summary>
		private void RecordSaveReport()
		{
			double DQTY=0;
			try
			{
				// TryParse leaves DQTY at 0 for empty or "Total: " style text, which selects the
				// path without reference checks.
				double.TryParse(txtAmountZone.Text, out DQTY);
			}
			catch {}
 
			// The "TR" counter is checked and advanced only when there is an amount to book. The
			// check tab uses a different counter.
			if (DQTY > 0)
			{
				// Check reference no empty or not
				if (string.IsNullOrEmpty (txtReferenceNoZone.Text) == true)
				{
					generalPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.No_Reference_Voucher_no);
					return;
				}

				// Check Existing
				if (generalPurpose.CheckExisting(1, txtReferenceNoZone.Text))
				{	
					generalPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Reference_Voucher_No);
					return;
				}

				// Check Checking Number
				string DocRef=generalPurpose.GetLastNumberDep("CheckingNo", "TR");
				if (string.Compare(DocRef,txtReferenceNoZone.Text) < 0 || txtReferenceNoZone.Text.Length > DocRef.Length)
				{
					generalPurpose.SaveLastNumberDep("CheckingNo", "TR", txtReferenceNoZone.Text);
				}
			}

			// The flag is reset here rather than only inside the amount branch, because the row
			// writes below check it in every case.
			blnSaveOk = true ;
			// Refresh timestamp
			FrmMain.pdTimeStamp = generalPurpose.GetTimeStamp();

			// The counter may already be advanced when the view is empty, as in RecordSave.
			if (BankxView.Count <= 0) return;

			// Sets the view filter to "Reconciled = true", so InsertCheckDetail below handles only
			// the ticked rows. In undo mode UpdateCheck handles only the unticked rows.
			if (checkBox1.Checked)
				BankxView.RowFilter = "Reconciled = false";
			else
				CalculateTotalZone();
			if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
				FrmMain.ConnectionStd.Open();

			// Transation
			FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
			// Undo mode only sets rows back to not reconciled and never builds ledger rows,
			// whatever the amount.
			if (checkBox1.Checked)
			{
				tSQLUpdateCheck.Transaction = FrmMain.pTransaction;
				UpdateCheck();
			}
			else
			{
				tSQLInsertCheckDetail.Transaction = FrmMain.pTransaction;
				InsertCheckDetail();
				// Ledger rows are built only after every insert succeeded and only when an amount
				// was given.
				if (blnSaveOk && DQTY > 0)
				{
					AddGLTranBank();
					tSQLInsertGLTran.Transaction = FrmMain.pTransaction;
					InsertGLTran();
				}
			}

			if (blnSaveOk)
			{
				try
				{
					FrmMain.pTransaction.Commit();
					SetColor(LorveNiaEnum.RefreshToolbarText.DisableAll);
				}
				catch (System.Exception eTrans)
				{
					MyRollback(eTrans.Message);
				}
			}
			FrmMain.ConnectionStd.Close();

			// After the save the reconcile grid is emptied, so Filter or Restore must be used to
			// see the rows again.
			BankxView.RowFilter = "";
			try
			{
				BankxView.Table.Clear();
			}
			catch {}
			txtReferenceNoZone.Text = "";
			txtAmountZone.Text = "";
		}
		/// <summary>
		/// Every bank pick after load reloads the checks for that account, and any earlier ticks
		/// are lost.
		/// </summary>
		private void cboBankCode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (blnFormLoaded == true)
			{
					RecordRestore();
			}
		}
		
		/// <summary>
		/// Loads the check tab rows for the chosen bank, date window and spend or receive mode into
		/// Bank, then rebinds the grid.
		/// </summary>
		private void RecordRestore()
		{		
			// The grid is unbound while the table is cleared and refilled, and bound again at the
			// end.
			gridControl1.DataSource=null;
			string String_Id="" ;
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
				FrmMain.ConnectionStd.Open();
			// With no bank selected the account parameter stays an empty string.
			if (cboBankCode.SelectedIndex != -1)
				String_Id = cboBankCode.SelectedValue.ToString();
			
			// Round-tripping through the short date text strips the time of day under the current
			// culture. ToDate is then moved to midnight of the following day, so a chosen end day
			// of D is passed as D+1 at 00:00.
			System.DateTime FromDate = System.DateTime.Parse(dtpFromDateCheck.Value.ToShortDateString());
			System.DateTime ToDate = System.DateTime.Parse(dtpToDateCheck.Value.ToShortDateString());
			// Add 1 day to ToDate
			ToDate = ToDate.AddDays(1);

			if (rbtnRecordSpend.Checked == true)
			{
				// The pszFalse literal is placed into the call text itself, while account and
				// dates stay as "?" markers. The 0 or 1 selects spend or receive, and piDatabase 1
				// picks the Access variant of the procedure.
				if (FrmMain.piDatabase == 1)
					tSQLCheck.CommandText = "{call spGetCheckDetailAccess (" + FrmMain.pszFalse + ", " + FrmMain.pszFalse + ", " + FrmMain.pszFalse + ", 0, ?, ?, ?)}";
				else
					tSQLCheck.CommandText = "{call spGetCheckDetail (" + FrmMain.pszFalse + ", " + FrmMain.pszFalse + ", " + FrmMain.pszFalse + ", 0, ?, ?, ?)}";
			}
			else
			{
				if (FrmMain.piDatabase == 1)
					tSQLCheck.CommandText = "{call spGetCheckDetailAccess (" + FrmMain.pszFalse + ", " + FrmMain.pszFalse + ", " + FrmMain.pszFalse + ", 1, ?, ?, ?)}";
				else
					tSQLCheck.CommandText = "{call spGetCheckDetail (" + FrmMain.pszFalse + ", " + FrmMain.pszFalse + ", " + FrmMain.pszFalse + ", 1, ?, ?, ?)}";
			}
			
			tSQLCheck.Parameters["Acc_ID"].Value = String_Id;
			tSQLCheck.Parameters["@DateFrom1"].Value = FromDate;
			tSQLCheck.Parameters["@DateTo1"].Value = ToDate;

			// The "Select = true" filter from an earlier total is cleared first, so the new rows
			// are all visible.
			Bank.RowFilter = "";
			try
			{
				Bank.Table.Clear();
			}
			catch {}

            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
						FrmMain.ConnectionStd.Open();
			
			// A failed query leaves Bank empty without a message, and the grid is rebound to an
			// empty list.
			try
			{
				Bank.Table.Load(tSQLCheck.ExecuteReader());
            }
			catch {}
			FrmMain.ConnectionStd.Close();
			
			// This text is not a number, so the TryParse checks elsewhere read it as 0 and keep
			// Save disabled until Total is pressed.
			txtAmount.Text = "Total: "; 
			gridControl1.DataSource = Bank;
		}

		private void btnZoomCheck_Click(object sender, System.EventArgs e)
		{
			RecordRestore();
		}

		/// <summary>
		/// Fills the reference number and note, totals the ticked checks and enables saving when
		/// the total is positive. It runs no query for the check rows.
		/// </summary>
		private void btnTotal_Click(object sender, System.EventArgs e)
		{
			// The reference number source depends on pbIsNoByModule, the same switch RecordSave
			// uses when it stores the last number.
			if (FrmMain.pbIsNoByModule)
				txtReferenceNo.Text = generalPurpose.GetNewNumberDep("BankCheckNo", "OB");
			else
				txtReferenceNo.Text = generalPurpose.GetNewNumber("CheckingNo");
			txtReferenceNo.Refresh();
			// The note joins the form caption, the bank combo text and the offset combo text, for
			// example "Bank " followed by the bank text, " / " and the offset text.
			txtNote.Text = this.Text + " " + 
				cboBankCode.Text +
				" / " + cboOffsetCode.Text;
			CalculateTotal();

			double Amount = 0;
			try
			{
				// TryParse accepts the "n2" text, thousands separators included, because it uses
				// the current culture like the ToString that wrote it.
				double.TryParse(txtAmount.Text, out Amount);
			}
			catch {}
			// Save, restore and print are enabled only for a positive total. A zero or negative
			// selection leaves the toolbar as it was.
			if (Amount > 0)
			{
				SetColor(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestorePrint);
			}
		}

		/// <summary>
		/// Leaves Bank filtered to the ticked rows when it returns. RecordSave depends on that
		/// filter still being in place.
		/// </summary>
		private void CalculateTotal()
		{
			Bank.RowFilter = "Select = true";
			double Total = 0;
			int i=0;
			while (i < Bank.Count)
			{
				// The cast needs Amount to be a non-null double. Under a culture with comma
				// grouping, ticked rows of 500 and 250.25 give "750.25".
				Total += (double)Bank[i]["Amount"];
				i=i+1;
			}
			txtAmount.Text = Total.ToString("n2");
		}

		/// <summary>
		/// Sends each GLTran row through tSQLInsertGLTran, using parameter names set up by
		/// SetInsertCommand. Job and Project are always blank.
		/// </summary>
		private void InsertGLTran()
		{
			int i=0;
			while (i < GLTran.Count)
			{
				tSQLInsertGLTran.Parameters["@Employee_ID"].Value = FrmMain.psEmployee_id;
				tSQLInsertGLTran.Parameters["Module"].Value = GLTran[i].Row["Module"];
				tSQLInsertGLTran.Parameters["TransDate"].Value = GLTran[i].Row["TransDate"];
				tSQLInsertGLTran.Parameters["AccID"].Value = GLTran[i].Row["AccID"];
				tSQLInsertGLTran.Parameters["AccName"].Value = GLTran[i].Row["AccName"];
				tSQLInsertGLTran.Parameters["Remark"].Value = GLTran[i].Row["Remark"];
				tSQLInsertGLTran.Parameters["Credit"].Value = GLTran[i].Row["Credit"];
				tSQLInsertGLTran.Parameters["Debit"].Value = GLTran[i].Row["Debit"];
				tSQLInsertGLTran.Parameters["Post"].Value = GLTran[i].Row["Post"];
				tSQLInsertGLTran.Parameters["Job"].Value = "";
				tSQLInsertGLTran.Parameters["Project"].Value = "";
				// All rows of one save share the time stamp taken in RecordSave, which ties the
				// ledger rows to the check rows written alongside them.
				tSQLInsertGLTran.Parameters["@IDLeak"].Value = FrmMain.pdTimeStamp;

				try
				{
					// After a failure blnSaveOk is false, so the remaining rows are still read but
					// none are sent.
					if (blnSaveOk)
						tSQLInsertGLTran.ExecuteNonQuery();
				}
				catch (System.Exception eTrans)
				{
					MyRollback(eTrans.Message);
				}
				i=i+1;
			}
		}

		/// <summary>
		/// Builds the two balancing ledger rows for the check tab; both rows carry the same amount.
		/// For a spend, the bank account is debited and the offset account credited; for a receive,
		/// the accounts swap. The row order stays the same either way.
		/// </summary>
		private void AddGLTranCheck()
		{
			try
			{
				// The table is emptied first, so repeated previews or a preview followed by a save
				// never stack extra rows.
				GLTran.Table.Clear();
			}
			catch {}
			// Date drops the time of day, so the ledger row carries only the chosen day.
			System.DateTime TransDate = dtpTransactionDate.Value.Date;
			string ReferenceNo = txtReferenceNo.Text;
			string Note = txtNote.Text;
			// The amount reads as 0 if txtAmount still holds the "Total: " text set by
			// RecordRestore, until CalculateTotal has replaced that text.
			double Amount;
			double.TryParse(txtAmount.Text, out Amount);
			// Casting SelectedItem assumes both combos hold MiscTable items. RecordSave returns
			// early when no offset code is chosen, but nothing here guards an unselected bank
			// code.
			MiscTable BankCode = (MiscTable)cboBankCode.SelectedItem;
			MiscTable OffsetCode = (MiscTable)cboOffsetCode.SelectedItem;

			// AddNew through the form's BindingContext adds a row to GLTran and makes it Current,
			// and EndEdit commits it. For a spend of 750.25 the bank row gets debit 750.25 and
			// credit 0, and the offset row gets debit 0 and credit 750.25.
			this.BindingContext[GLTran].AddNew();
			CurrentRow = (System.Data.DataRowView)this.BindingContext[GLTran].Current;
			CurrentRow["Module"] = "CheckingNo";
			CurrentRow["TransDate"] = TransDate;
			if (rbtnRecordSpend.Checked)
			{
				CurrentRow["AccID"] = BankCode.Code;
				CurrentRow["AccName"] = BankCode.Description;
			}
			else
			{
				CurrentRow["AccID"] = OffsetCode.Code;
				CurrentRow["AccName"] = OffsetCode.Description;
			}
			CurrentRow["Remark"] = Note;
			CurrentRow["Debit"] = Amount;
			CurrentRow["Credit"] = 0;
			CurrentRow["Post"] = ReferenceNo;
			CurrentRow["Dept"] = "";
			CurrentRow["AccountID"] = "";
			CurrentRow.EndEdit();

			this.BindingContext[GLTran].AddNew();
			CurrentRow = (System.Data.DataRowView)this.BindingContext[GLTran].Current;
			CurrentRow["Module"] = "CheckingNo";
			CurrentRow["TransDate"] = TransDate;
			if (rbtnRecordSpend.Checked)
			{
				CurrentRow["AccID"] = OffsetCode.Code;
				CurrentRow["AccName"] = OffsetCode.Description;
			}
			else
			{
				CurrentRow["AccID"] = BankCode.Code;
				CurrentRow["AccName"] = BankCode.Description;
			}
			CurrentRow["Remark"] = Note;
			CurrentRow["Debit"] = 0;
			CurrentRow["Credit"] = Amount;
			CurrentRow["Post"] = ReferenceNo;
			CurrentRow["Dept"] = "";
			CurrentRow["AccountID"] = "";
			CurrentRow.EndEdit();
		}

		/// <summary>
		/// Builds the two ledger rows for the reconcile tab. It writes nothing when the zone amount
		/// parses to zero or no rows pass the current view filter, so InsertGLTran then has no rows
		/// to send.
		/// </summary>
		private void AddGLTranBank()
		{
			try
			{
				GLTran.Table.Clear();
			}
			catch {}
			System.DateTime TransDate = dtpTransactionDateZone.Value.Date;
			string ReferenceNo = txtReferenceNoZone.Text;
			string Note = txtNoteZone.Text;
			double Amount = 0;
			try
			{
				// Parse accepts the "n2" text that CalculateTotalZone writes. Text it cannot read
				// leaves Amount at 0, so no rows are built.
				Amount = double.Parse(txtAmountZone.Text);
			}
			catch {}
			if (Amount == 0 || BankxView.Count == 0) return;

			this.BindingContext[GLTran].AddNew();
			CurrentRow = (System.Data.DataRowView)this.BindingContext[GLTran].Current;
			CurrentRow["Module"] = "BankTR";
			CurrentRow["TransDate"] = TransDate;
			// The debit side is the account picked in lookUpBankAccZone, and its Text shows the
			// Acc_Name display member.
			CurrentRow["AccID"] = lookUpBankAccZone.EditValue;
			CurrentRow["AccName"] = lookUpBankAccZone.Text;
			CurrentRow["Remark"] = Note;
			CurrentRow["Debit"] = Amount;
			CurrentRow["Credit"] = 0;
			CurrentRow["Post"] = ReferenceNo;
			CurrentRow["Dept"] = "";
			CurrentRow["AccountID"] = "";
			CurrentRow.EndEdit();

			this.BindingContext[GLTran].AddNew();
			CurrentRow = (System.Data.DataRowView)this.BindingContext[GLTran].Current;
			CurrentRow["Module"] = "BankTR";
			CurrentRow["TransDate"] = TransDate;
			// The credit side takes the account of the first row in the filtered view only. Rows
			// with a different Acc_ID still add to Amount through CalculateTotalZone but are
			// booked against that first account.
			CurrentRow["AccID"] = BankxView[0]["Acc_ID"];
			CurrentRow["AccName"] = FrmMain.GetAccountName(BankxView[0]["Acc_ID"].ToString());
			CurrentRow["Remark"] = Note;
			CurrentRow["Debit"] = 0;
			CurrentRow["Credit"] = Amount;
			CurrentRow["Post"] = ReferenceNo;
			CurrentRow["Dept"] = "";
			CurrentRow["AccountID"] = "";
			CurrentRow.EndEdit();
		}

		/// <summary>
		/// Reconciles each row in Bank's current view, which is the ticked rows after
		/// CalculateTotal, setting the offset account, reconcile date and time stamp on each.
		/// </summary>
		private void UpdateCheckDetail()
		{
			// SelectedValue is the Code of the chosen entry, because the combo's ValueMember is
			// "Code". RecordSave has already returned when nothing is selected.
			string OffsetID = cboOffsetCode.SelectedValue.ToString();
			int i=0;
			while (i < Bank.Count)
			{
				tSQLInsertUpdateCheckDetail.Parameters["@Employee_ID"].Value = FrmMain.psEmployee_id;
				tSQLInsertUpdateCheckDetail.Parameters["Acc_ID"].Value = OffsetID;
				// Every reconciled check gets the transaction date as its reconcile date and the
				// chosen offset account. Qty identifies the row to the procedure.
				tSQLInsertUpdateCheckDetail.Parameters["ReconcileDate"].Value = dtpTransactionDate.Value.Date;
				tSQLInsertUpdateCheckDetail.Parameters["Qty"].Value = Bank[i]["Qty"];
				tSQLInsertUpdateCheckDetail.Parameters["@IDLeak"].Value = FrmMain.pdTimeStamp;

				try
				{
					if (blnSaveOk)
						tSQLInsertUpdateCheckDetail.ExecuteNonQuery();
				}
				catch (System.Exception eTrans)
				{
					MyRollback(eTrans.Message);
				}

				i=i+1;
			}
		}

		/// <summary>
		/// Inserts each row visible in BankxView through the command whose Reconciled flag SetSQL
		/// fixed to true. Qty carries each row's identity.
		/// </summary>
		private void InsertCheckDetail()
		{
			int i=0;
			while (i < BankxView.Count)
			{
				tSQLInsertCheckDetail.Parameters["@Employee_ID"].Value = FrmMain.psEmployee_id;
				tSQLInsertCheckDetail.Parameters["CheckDate"].Value = dtpTransactionDateZone.Value.Date;
				// Each ticked row is inserted with the zone transaction date as its check date,
				// whatever date it was loaded with.
				tSQLInsertCheckDetail.Parameters["CheckAmount"].Value = BankxView[i]["CheckAmount"];
				tSQLInsertCheckDetail.Parameters["Qty"].Value = BankxView[i]["Qty"];
				tSQLInsertCheckDetail.Parameters["@IDLeak"].Value = FrmMain.pdTimeStamp;

				try
				{
					if (blnSaveOk)
						tSQLInsertCheckDetail.ExecuteNonQuery();
				}
				catch (System.Exception eTrans)
				{
					MyRollback(eTrans.Message);
				}
				i=i+1;
			}
		}

		/// <summary>
		/// In undo mode only the unticked rows are visible, and each is sent with the fixed false
		/// Reconciled flag and its Qty.
		/// </summary>
		private void UpdateCheck()
		{
			int i=0;
			while (i < BankxView.Count)
			{
				tSQLUpdateCheck.Parameters["@Employee_ID"].Value = FrmMain.psEmployee_id;
				tSQLUpdateCheck.Parameters["Qty"].Value = BankxView[i]["Qty"];
				tSQLUpdateCheck.Parameters["@IDLeak"].Value = FrmMain.pdTimeStamp;

				try
				{
					if (blnSaveOk)
						tSQLUpdateCheck.ExecuteNonQuery();
				}
				catch (System.Exception eTrans)
				{
					MyRollback(eTrans.Message);
				}
				i=i+1;
			}
		}

		/// <summary>
		/// Clearing blnSaveOk makes every later step skip its ExecuteNonQuery and stops the commit
		/// in the caller. One failure therefore leads to a single rollback and a single message
		/// rather than one per remaining row.
		/// </summary>
		private void MyRollback(string strMessage)
		{
			blnSaveOk = false;
			try
			{
				// Rollback can throw if the transaction is already finished or the connection has
				// dropped. The message box below must still appear, so that exception is
				// discarded.
				FrmMain.pTransaction.Rollback();
			}
			catch {}
			MessageBox.Show(strMessage, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		}

		/// <summary>
		/// Wired to SizeChanged in FormLoad, and also called from FormShown. The tab control stays
		/// hidden while the saved sizes are applied.
		/// </summary>
		private void FormResizeEnd(object sender, System.EventArgs e)
		{
			// The tab control is hidden during a resize and shown again by ResizeEnd, Shown or the
			// move thread.
			if (blnFormMoving && !blnFormLoading) return;
			tabControl1.Visible = false;
			generalPurpose.ControlsSizeGet(this, Formx, Formy);
			// Select(0, 0) clears the text highlight the combos gain after relayout.
			cboBankCode.Select(0, 0);
			cboOffsetCode.Select(0, 0);
			cboReportEdit.Select(0, 0);
		}

		/// <summary>
		/// The end of a user resize shows the tab control again, after FormResizeEnd hid it.
		/// </summary>
		private void FrmBank_ResizeEnd(object sender, System.EventArgs e)
		{
			tabControl1.Visible = true;
		}

		private void FormShown(object sender, System.EventArgs e)
		{
			// Runs the layout once on first show, then shows the tabs and puts focus in the bank
			// combo.
			FormResizeEnd(sender, e);
			tabControl1.Visible = true;
			cboBankCode.Select();
		}

		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			if (m.Msg == WM_SYSCOMMAND)
			{
				// WParam, its four low bits masked off, is compared against the maximize and restore
				// commands. Any other system command leaves pbIsMaximized unchanged.
				if (((int)m.WParam & 0xFFF0) == SC_RESTORE | ((int)m.WParam & 0xFFF0) == SC_MAXIMIZE)
				{
					FrmMain.pbIsMaximized = false;
					if (((int)m.WParam & 0xFFF0) == SC_MAXIMIZE)
						FrmMain.pbIsMaximized = true;
				}
			}
			base.WndProc(ref m);
		}

		/// <summary>
		/// While the main window is maximized and a move is already flagged, further moves are
		/// ignored. Otherwise the flag is reset and a delayed worker shows the tabs.
		/// </summary>
		private void FrmBank_Move(object sender, System.EventArgs e)
		{
			if (FrmMain.pbIsMaximized && blnFormMoving) return;
			blnFormMoving = false;
			// The maximized state is read on the UI thread before the worker starts, and the
			// worker only receives the resulting bool.
			bool blnMaximized = false;
			if (WindowState == FormWindowState.Maximized)
				blnMaximized = true;

			// The delay runs on a worker thread so the move is not blocked. Control access must go
			// through Invoke, because controls belong to the UI thread.
			Thread t = new Thread(delegate () {SetFormResize(blnMaximized);});
			t.Start();
		}

		private void SetFormResize(bool blnMoving)
		{
			// Waits 200 ms, then flags the move as done when the window was maximized, which makes
			// FormResizeEnd skip layout until the next move resets it.
			System.Threading.Thread.Sleep(200);
			blnFormMoving = blnMoving;
			try
			{
				// Invoke throws if the form was closed during the 200 ms wait, and that exception
				// is discarded.
				tabControl1.Invoke(new MethodInvoker(SetFormResizeTrue));
			}
			catch {}
		}

		private void SetFormResizeTrue()
		{
			tabControl1.Visible=true;
		}

		private void FrmMain_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Painting is left to the shared helper, which receives this form's own paint
			// arguments.
			generalPurpose.PaintForm(sender,e);
		}

		private void btnNewReferenceNo_Click(object sender, System.EventArgs e)
		{
			// This always uses the shared "CheckingNo" counter, even when pbIsNoByModule makes
			// Total and Save use the per-module counter.
			txtReferenceNo.Text = generalPurpose.GetNewNumber("CheckingNo");
		}

        private void gridView1_CustomDrawColumnHeader(object sender, DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            DevExpress.XtraGrid.Columns.GridColumn col = e.Column;
            if (col == gridColumn3)
            {
                // Header text and glyphs are removed, and a check box for blnHeaderChecked plus a
                // red marker is drawn in their place.
                e.Info.InnerElements.Clear();
                e.Painter.DrawObject(e.Info);
                DrawCheckBox(e.Graphics, e.Bounds, blnHeaderChecked);
                e.Handled = true;
            }
        }
        
		/// <summary>
		/// Uses repositoryItemCheckEdit1's own view info and painter, so the header box looks the
		/// same as the cell check boxes in the select column.
		/// </summary>
		protected void DrawCheckBox(Graphics g, Rectangle r, bool Checked) {
            DevExpress.XtraEditors.ViewInfo.CheckEditViewInfo info = repositoryItemCheckEdit1.CreateViewInfo() as DevExpress.XtraEditors.ViewInfo.CheckEditViewInfo;
            DevExpress.XtraEditors.Drawing.CheckEditPainter painter = repositoryItemCheckEdit1.CreatePainter() as DevExpress.XtraEditors.Drawing.CheckEditPainter;
 
            DevExpress.XtraEditors.ViewInfo.CheckEditViewInfo checkInfo = info;
            checkInfo.EditValue = Checked;
            checkInfo.Bounds = r;
            // The bounds and value are set before CalcViewInfo. CalcViewInfo must run before the
            // caption is cleared and the box is painted.
            checkInfo.CalcViewInfo(g);
            checkInfo.CheckInfo.Caption = string.Empty;
            DevExpress.XtraEditors.Drawing.ControlGraphicsInfoArgs args = new DevExpress.XtraEditors.Drawing.ControlGraphicsInfoArgs(checkInfo, new DevExpress.Utils.Drawing.GraphicsCache(g), r);
            painter.Draw(args);
            // A red "*" is drawn over the box area with the check editor's appearance.
            repositoryItemCheckEdit1.Appearance.DrawString(args.Cache, "*", args.Bounds, System.Drawing.Brushes.Red);
            // The GraphicsCache is created per draw call and must be released here, not kept.
            args.Cache.Dispose();
        }

		/// <summary>
		/// A click on the select column header rather than a row toggles every loaded row.
		/// blnHeaderChecked keeps the drawn header box in step with that toggle.
		/// </summary>
		private void gridView1_Click(object sender, System.EventArgs e)
		{
			// MousePosition is in screen coordinates and is converted to grid client coordinates
			// before the hit test.
			System.Drawing.Point clickPoint = gridControl1.PointToClient(FrmMain.MousePosition);
			DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = gridView1.CalcHitInfo(clickPoint);
			if (!info.InRow && info.Column == gridColumn3)
			{
				if (blnHeaderChecked == true)
				{
					blnHeaderChecked = false;
					RbtnMouseUp();
				}
				else
				{
					blnHeaderChecked = true;
					RbtnMouseDown();
				}
			}
		}

		/// <summary>
		/// Ticks each row in Bank's current view. RbtnMouseUp below clears them the same way.
		/// </summary>
		private void RbtnMouseDown()
		{
			int i=0;
			while (i < Bank.Count)
			{
				// EndEdit commits each row at once, so the select filter used by CalculateTotal
				// sees the new value.
				Bank[i]["Select"] = true;
				Bank[i].EndEdit();
				i=i+1;
			}
		}

		private void RbtnMouseUp()
		{
			int i=0;
			while (i < Bank.Count)
			{
				Bank[i]["Select"] = false;
				Bank[i].EndEdit();
				i=i+1;
			}
		}

		/// <summary>
		/// Marks that the reconcile grid was edited and enables save, restore and print.
		/// </summary>
		private void colChange()
		{
			blnLoadComplete = true;
			SetColor(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestorePrint);
		}

		/// <summary>
		/// Wired to EditValueChanged of the reconcile grid's check, date and text editors.
		/// </summary>
		private void DataEdit(object sender, System.EventArgs e)
		{
			// Only the first grid edit after the form opens enables the save toolbar, because
			// blnLoadComplete is never cleared in this form.
			if (blnLoadComplete == false)
			{
				colChange();
			}
		}

		/// <summary>
		/// Loads the reconcile tab for the chosen period and the spend or receive mode. checkBox1
		/// chooses which reconciled state the procedure is asked for.
		/// </summary>
		private void FilterReportPeriod()
		{
			gridControlReport.DataSource=null;
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
				FrmMain.ConnectionStd.Open();

			// Both dates are trimmed to the day, and the end day D is sent as midnight of D+1, as
			// in RecordRestore.
			System.DateTime FromDate = System.DateTime.Parse(dtpReportPeriodFrom.Value.ToShortDateString());
			System.DateTime ToDate = System.DateTime.Parse(dtpReportPeriodTo.Value.ToShortDateString());
			// Add 1 day to ToDate
			ToDate = ToDate.AddDays(1);

			if (rbtnRecordSpend.Checked == true)
			{
				if (FrmMain.piDatabase == 1)
					tSQLCheckReport.CommandText = "{call spGetCheckReportAccess (" + FrmMain.pszFalse + ", " + FrmMain.pszFalse + ", 0, ?, ?, ?)}";
				else
					tSQLCheckReport.CommandText = "{call spGetCheckReport (" + FrmMain.pszFalse + ", " + FrmMain.pszFalse + ", 0, ?, ?, ?)}";
			}
			else
			{
				if (FrmMain.piDatabase == 1)
					tSQLCheckReport.CommandText = "{call spGetCheckReportAccess (" + FrmMain.pszFalse + ", " + FrmMain.pszFalse + ", 1, ?, ?, ?)}";
				else
					tSQLCheckReport.CommandText = "{call spGetCheckReport (" + FrmMain.pszFalse + ", " + FrmMain.pszFalse + ", 1, ?, ?, ?)}";
			}
			// checkBox1 picks which reconciled state is requested: unticked loads one state and
			// ticked loads the other, which is what undo mode then works on.
			tSQLCheckReport.Parameters["Reconciled"].Value = checkBox1.Checked;
			tSQLCheckReport.Parameters["@DateFrom1"].Value = FromDate;
			tSQLCheckReport.Parameters["@DateTo1"].Value = ToDate;

			// The earlier "Reconciled = true" or "Reconciled = false" filter is removed before the
			// reload.
			BankxView.RowFilter = "";
			try
			{
				BankxView.Table.Clear();
			}
			catch {}
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
						FrmMain.ConnectionStd.Open();
			try
			{
				BankxView.Table.Load(tSQLCheckReport.ExecuteReader());
            }
			catch {}
			FrmMain.ConnectionStd.Close();
			// AcceptChanges marks the loaded rows unchanged, so only later edits in the grid count
			// as changes.
			BankxView.Table.AcceptChanges() ;
			gridControlReport.DataSource = BankxView;
		}

		/// <summary>
		/// Loads the detail tab rows for its own date range and the spend or receive mode into
		/// CheckDetail. The language picks the procedure variant.
		/// </summary>
		private void FilterReport()
		{
			gridControlTabPage3.DataSource=null;
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
				FrmMain.ConnectionStd.Open();

			System.DateTime FromDate = System.DateTime.Parse(dtpReportFrom.Value.ToShortDateString());
			System.DateTime ToDate = System.DateTime.Parse(dtpReportTo.Value.ToShortDateString());
			// Add 1 day to ToDate
			ToDate = ToDate.AddDays(1);

			// The English setting picks the US variants of the detail procedures, just as it picks
			// the account procedure at load.
			if (FrmMain.psLanguage == "English") 
			{
				if (rbtnRecordSpend.Checked == true)
				{
					if (FrmMain.piDatabase == 1)
						tSQLCheckDetail.CommandText = "{call spGetBankDetailUSAccess (" + FrmMain.pszFalse + ", " + FrmMain.pszFalse + ", 0, ?, ?)}";
					else
						tSQLCheckDetail.CommandText = "{call spGetBankDetailUS (" + FrmMain.pszFalse + ", " + FrmMain.pszFalse + ", 0, ?, ?)}";
				}
				else
				{
					if (FrmMain.piDatabase == 1)
						tSQLCheckDetail.CommandText = "{call spGetBankDetailUSAccess (" + FrmMain.pszFalse + ", " + FrmMain.pszFalse + ", 1, ?, ?)}";
					else
						tSQLCheckDetail.CommandText = "{call spGetBankDetailUS (" + FrmMain.pszFalse + ", " + FrmMain.pszFalse + ", 1, ?, ?)}";
				}
			}
			else
			{
				if (rbtnRecordSpend.Checked == true)
				{
					if (FrmMain.piDatabase == 1)
						tSQLCheckDetail.CommandText = "{call spGetBankDetailAccess (" + FrmMain.pszFalse + ", " + FrmMain.pszFalse + ", 0, ?, ?)}";
					else
						tSQLCheckDetail.CommandText = "{call spGetBankDetail (" + FrmMain.pszFalse + ", " + FrmMain.pszFalse + ", 0, ?, ?)}";
				}
				else
				{
					if (FrmMain.piDatabase == 1)
						tSQLCheckDetail.CommandText = "{call spGetBankDetailAccess (" + FrmMain.pszFalse + ", " + FrmMain.pszFalse + ", 1, ?, ?)}";
					else
						tSQLCheckDetail.CommandText = "{call spGetBankDetail (" + FrmMain.pszFalse + ", " + FrmMain.pszFalse + ", 1, ?, ?)}";
				}
			}

			tSQLCheckDetail.Parameters["@DateFrom1"].Value = FromDate;
			tSQLCheckDetail.Parameters["@DateTo1"].Value = ToDate;

			// The filter is cleared and the old rows dropped before the load, and AcceptChanges
			// then marks the new rows unchanged.
			CheckDetail.RowFilter = "";
			try
			{
				CheckDetail.Table.Clear();
			}
			catch {}

            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
						FrmMain.ConnectionStd.Open();
			try
			{
				CheckDetail.Table.Load(tSQLCheckDetail.ExecuteReader());
            }
            catch {}
			FrmMain.ConnectionStd.Close();
			CheckDetail.Table.AcceptChanges() ;
			gridControlTabPage3.DataSource = CheckDetail;
		}

		private void btnFilterReportPeriod_Click(object sender, System.EventArgs e)
		{
			FilterReportPeriod();
		}

		private void btnFilterReport_Click(object sender, System.EventArgs e)
		{
			FilterReport();
		}

		/// <summary>
		/// Each tab swaps its report list into cboReportEdit and sets the toolbar mode that fits
		/// what the tab can do.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch (tabControl1.SelectedIndex)
			{
				case 0:
					cboReportEdit.DataSource = ReportListCheck;
					// On the check tab save stays enabled only while txtAmount holds a positive
					// total from Total.
					double Amount = 0;
					try
					{
						double.TryParse(txtAmount.Text, out Amount);
					}
					catch {}
					if (Amount > 0)
					{
						SetColor(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestorePrint);
					}
					else
					{
						SetColor(LorveNiaEnum.RefreshToolbarText.DisableAll);
					}
					break;
				case 1:
					cboReportEdit.DataSource = ReportListBank;
					// On the reconcile tab, save stays enabled once any grid edit has happened.
					// Otherwise only print and export are offered.
					if (blnLoadComplete)
					{
						SetColor(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestorePrint);
					}
					else
					{
						SetColor(LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcel);
					}
					break;
				case 2:
					cboReportEdit.DataSource = ReportListDetail;
					SetColor(LorveNiaEnum.RefreshToolbarText.PrintAndExcel);
					break;
			}

		}
		private void ShowReport()
		{
			if (cboReportEdit.SelectedIndex==-1) return;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			// The report is recreated only when its name changes. Otherwise the previous
			// RepAccount, with its Tag, is reused.
			if (strLastReport != cboReportEdit.Text)
			{
				strLastReport = cboReportEdit.Text;
				generalPurpose.SaveLastReport(this.Text + " TR", cboReportEdit.Text);
				ReportAccount = new RepAccount();
				// SelectedValue is the entry's Code, parsed as the report id. Text that is not an
				// integer would make int.Parse throw.
				generalPurpose.CreateReport (ReportAccount, int.Parse(cboReportEdit.SelectedValue.ToString()));
			}
			// Case DR CR
			if (ReportAccount.Tag.ToString() == "FunctionBank")
			{
				if (tabControl1.SelectedIndex == 0)
				{
					// This rebuilds GLTran from txtAmount. Previewing before Total has been
					// pressed books a zero amount for the "Total: " text.
					AddGLTranCheck();
				}
				else if (tabControl1.SelectedIndex == 1)
				{
					AddGLTranBank();
				}
		
				// Report
				ReportAccount.DataSource = GLTran;
				ReportAccount.DataMember = GLTran.Table.TableName; 
			}
			else		// Case Report View
			{
				ReportAccount.DataSource = CheckDetail;
				ReportAccount.DataMember = CheckDetail.Table.TableName; 
				// These two report labels carry the detail tab's from and to dates in long date
				// form.
				ReportAccount.xrlbACCNameZone.Text = dtpReportFrom.Value.ToLongDateString() ;
				ReportAccount.xrlbACCNameTran.Text = dtpReportTo.Value.ToLongDateString() ;
			}
			// Printer Format
			FrmMain.SetRepAccount (ReportAccount);
			DevExpress.XtraReports.UI.ReportPrintTool printReport = new DevExpress.XtraReports.UI.ReportPrintTool(ReportAccount);
			// The document is built before either dialog opens, with the false argument passed to
			// CreateDocument.
			printReport.Report.CreateDocument(false);
			if (blnIsPrint)
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				printReport.PrintDialog();
			}
			else
			{
				printReport.ShowPreviewDialog();
			}
		}

		/// <summary>
		/// Restores the last used report from the key "form caption + TR", the same key ShowReport
		/// saves under.
		/// </summary>
		private void ShowReportComboData()
		{
			string LastReport = "";
			if (cboReportEdit.Items.Count > 0)
			{
				// Get last used report type
				LastReport = generalPurpose.GetLastReport(this.Text + " TR");
				// FindString matches by prefix, so a stored name can select an earlier entry that
				// starts with the same text. -1 falls back to the first report.
				cboReportEdit.SelectedIndex = cboReportEdit.FindString(LastReport);
				if (cboReportEdit.SelectedIndex == -1)
				{ 
					cboReportEdit.SelectedIndex = 0;
				}
			}
		}

		private void btnRefreshZoneReferenceNo_Click(object sender, System.EventArgs e)
		{
			// Uses the same "CheckingNo" / "TR" counter that RecordSaveReport checks and advances.
			txtReferenceNoZone.Text = generalPurpose.GetNewNumberDep("CheckingNo", "TR"); 
		}

		private void btnZoneAmount_Click(object sender, System.EventArgs e)
		{
			if (checkBox1.Checked)
			{
				// In undo mode, the view shows only rows the user has unticked, and the amount and
				// reference are cleared so no ledger rows are built on save.
				BankxView.RowFilter = "Reconciled = false";
				txtReferenceNoZone.Text = "";
				txtAmountZone.Text = "";
				return;
			}
			CalculateTotalZone();
		}

		/// <summary>
		/// The total covers only ticked rows because the filter is applied first. For example,
		/// three ticked rows of 100, 250.5 and 49.5 give "400.00".
		/// </summary>
		private void CalculateTotalZone()
		{
			// The note joins two looked-up words with a "*" between them, and is replaced on each
			// total.
			txtNoteZone.Text = FrmMain.GetWord("Checking note") + "*" + FrmMain.GetWord("label17");
			BankxView.RowFilter = "Reconciled = true";
			double Total = 0;
			int i=0;
			while (i < BankxView.Count)
			{
				// The cast assumes CheckAmount is a non-null double column, since a DBNull value
				// would throw here.
				Total += (double)BankxView[i]["CheckAmount"];
				i=i+1;
			}
			txtAmountZone.Text = Total.ToString("n2");
		}

		private void ReportEdit()
		{
			// Emptying the name forces ShowReport to rebuild the report after the designer closes.
			strLastReport = "";
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			ReportAccount = new RepAccount();
			generalPurpose.CreateReport(ReportAccount, int.Parse(cboReportEdit.SelectedValue.ToString()));
			// The designer gets an empty table with CheckDetail's schema, so fields are available
			// without sending real rows.
			System.Data.DataTable dt = CheckDetail.Table.Clone();
			ReportAccount.DataSource = dt;
			ReportDesigner designer = new ReportDesigner();
			// The designer gets the report id and the detail report type, so a copy saved under a
			// new name is listed with the detail reports.
			designer.iID = int.Parse(cboReportEdit.SelectedValue.ToString());
			designer.szRepType = strReportType;
			designer.xrDesignPanel.OpenReport(ReportAccount);
			try
			{
				designer.ShowDialog();
			}
			finally
			{
				// The finally block reloads the combo only when the designer saved a new name, and
				// it disposes the designer even if the dialog throws.
				if (!string.IsNullOrEmpty(designer.szNewName))
				{
					ReloadReportCombo(designer.szNewName);
				}
				designer.Dispose();
			}
		}

		/// <summary>
		/// The combo is first moved to the kept copy so it is not bound to ReportListDetail while
		/// that list is emptied and refilled.
		/// </summary>
		private void ReloadReportCombo(string strNewName)
		{
			// Nothing is reloaded when no report is selected.
			if (cboReportEdit.SelectedIndex == -1) return;
			cboReportEdit.DataSource = ReportListDetailKeep;
			ReportListDetail.Clear();
			generalPurpose.SetComboBoxRep(strReportType, ReportListDetail);
			cboReportEdit.DataSource = ReportListDetail;
			// FindString matches by prefix and returns -1 when the new name is not in the
			// refreshed list.
			cboReportEdit.SelectedIndex = cboReportEdit.FindString(strNewName);
		}
		#endregion

	} // End Class

} // End Name Space
