/*
 * Runs receivable and payable reports for customer or supplier accounts. The user picks a saved
 * report layout, a code range, a date range and an aging choice, and the form fills in-memory
 * typed datasets from the database and hands them to a DevExpress report for printing, preview or
 * layout editing. Load reads the aging day counts from the Company row, prepares the commands
 * once, loads the buyer, customer and misc tables, and fills the combos. The main window then
 * sends toolbar actions by changing this form's BackColor, and BackColorChanged routes them to
 * ViewReport, ViewReportDesigner or the delete path. ViewReport maps the layout's tag to a report
 * index, and HeaderData fills the data for that index through the Load… helpers before binding it.
 * blnAR is fixed at load and decides which queries every helper builds, and iLoad keeps the layout
 * combo's handler idle while lists are being rebuilt.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Data.Odbc;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;

namespace LorveNia
{
	/// <summary>
	/// An MDI child form whose receivable or payable mode is chosen once in the Load handler from
	/// FrmMain.piFormNo; almost every query and label choice below branches on that mode.
	/// </summary>
	public class FrmCustomerReports : MDIForm
	{
		#region Fields

        /// <summary>
        /// Holds the most recently built report; ViewReport, ViewReportDesigner and the
        /// layout-combo handler each replace it with a fresh RepAccount built from the selected
        /// layout id.
        /// </summary>
        RepAccount rpt = new RepAccount();
		/// <summary>
		/// Creates provider-neutral commands for cmsSales11 to cmsSales16, which run on
		/// FrmMain.ConnectionDb, while the OdbcCommand fields below run on FrmMain.ConnectionStd.
		/// </summary>
		private DbProviderClass dbFactory = new DbProviderClass();
		/// <summary>
		/// cmsSales11 is a general-purpose command whose CommandText is swapped before each ad-hoc
		/// query; cmsSales12 to cmsSales16 get fixed texts and parameters in prepareCommand, and
		/// callers only set parameter values before running them.
		/// </summary>
		private System.Data.Common.DbCommand cmsSales11, cmsSales12, cmsSales13, cmsSales14, cmsSales15,
						cmsSales16;

    	/// <summary>
    	/// Created with the form; prepareCommand and prepareOutstandingCommand attach connections,
    	/// texts and parameters to them, and the load helpers only change parameter values.
    	/// OdbcCommand binds parameters by position, so the order in which parameters are added has
    	/// to match the order of the markers in the SQL text.
    	/// </summary>
    	private OdbcCommand
			cmsSales101 = new OdbcCommand(),
			cmsSales102 = new OdbcCommand(),
			cmsSales103 = new OdbcCommand(),
			cmsSales104 = new OdbcCommand(),
			cmsSales105 = new OdbcCommand(),
			cmsSales106 = new OdbcCommand(),
			cmsSales107 = new OdbcCommand(),
			cmsSales108 = new OdbcCommand(),
			cmsSales109 = new OdbcCommand(),
			cmsSales110 = new OdbcCommand(),
			cmsSales111 = new OdbcCommand(),
			cmsSales112 = new OdbcCommand(),
			cmsSales113 = new OdbcCommand();

		/// <summary>
		/// Shared reader: LoadOutstanding, LoadAgingCurrency and LoadAgingCurrencyR assign it, and
		/// CopyAgingDetail reads the current row from it. Each caller closes it before the
		/// connection is closed.
		/// </summary>
		private OdbcDataReader dtReader;
		/// <summary>
		/// Toolbar state that FormControl reapplies on every activation. It is set once at the end
		/// of loading.
		/// </summary>
		private LorveNiaEnum.RefreshToolbarText freshType;
		/// <summary>
		/// The form colour captured at the end of loading. BackColorChanged puts it back after the
		/// main window has changed the colour to signal a toolbar action.
		/// </summary>
		private System.Drawing.Color oldColor;
		/// <summary>
		/// The first three are day counts read from the Company row at load and subtracted from
		/// FrmMain.pdDate to get the aging cut-off dates. If they are not parsed they stay 0, so
		/// all three cut-offs equal pdDate. The fourth is read in the same loop.
		/// </summary>
		private int iFormHeight, iFormWidth, iBackLog1_to, iBackLog2_to, iBackLog3_to,
					iBackLog4_from;
		/// <summary>
		/// Report type key handed to the report designer. comboBoxData sets it, and it is
		/// recomputed from the selected layout before an edit or a delete.
		/// </summary>
		private string sReportType = "";
		/// <summary>
		/// blnRefresh is the toggle that BackColorChanged flips; blnAR is true in receivable mode;
		/// blnMax chooses the print dialog over the preview; iLoad lets the layout-combo handler
		/// act only once loading or a list rebuild is finished.
		/// </summary>
		private bool blnRefresh, blnAR, blnMax, iLoad;
        /// <summary>
        /// The accounting-period start captured at load. CalculateBalances uses it as the lower
        /// date bound, whatever dtpFrom shows later.
        /// </summary>
        private DateTime datStart;
		private dsCommon qrCommon;
		/// <summary>
		/// dvBuyer is the code list that several report kinds loop over and look names up in;
		/// dvGeneralA4 is the general output table that report kinds 1 to 6 fill row by row.
		/// </summary>
		private DataView dvBuyer, dvGeneralA4;
		private System.Windows.Forms.DialogResult Choice;
		/// <summary>
		/// Bound to cmublMainType: one MiscTable entry per saved layout, across all report types
		/// comboBoxData collects.
		/// </summary>
		private System.Collections.ArrayList alReportUse = new System.Collections.ArrayList();
		/// <summary>
		/// Scratch list for AddReportType, and afterwards a snapshot of the full layout list that
		/// is passed to DeleteReport.
		/// </summary>
		private System.Collections.ArrayList alReportTypeSave = new System.Collections.ArrayList();
		/// <summary>
		/// Kept in step with alReportUse, with one entry per layout that holds the layout's report
		/// type and description. GetReportType reads it to find the type of the selected layout.
		/// </summary>
		private System.Collections.ArrayList alReportType = new System.Collections.ArrayList();
		/// <summary>
		/// Filled from the "MTEXT3" lookup at load.
		/// </summary>
		private System.Collections.ArrayList alGeneralPurpose = new System.Collections.ArrayList();
		/// <summary>
		/// Code lists for the from and to combos. The to list is a clone, so the two combos do not
		/// share a CurrencyManager.
		/// </summary>
		private System.Collections.ArrayList alCustomerFrom = new System.Collections.ArrayList();
		private System.Collections.ArrayList alCustomerTo = new System.Collections.ArrayList();
		/// <summary>
		/// Filled from the "DOCTYPE" lookup. Report kind 4 turns document type codes into
		/// descriptions through it.
		/// </summary>
		private System.Collections.ArrayList alTranType = new System.Collections.ArrayList();
		/// <summary>
		/// Helper that handles colours, saved form size, the report layouts (create, list, delete)
		/// and message boxes for this form.
		/// </summary>
		private GeneralPurpose gpPurpose = new GeneralPurpose();
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox cmublReport;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox cmublSubReport;
        private System.Windows.Forms.ComboBox cmublMainType;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.DateTimePicker dtpFrom;
		private System.Windows.Forms.DateTimePicker dtpTo;
		/// <summary>
		/// Ledger rows for one code at a time. LoadGLMast reloads them for each code in report kind
		/// 1.
		/// </summary>
		private System.Data.DataView dvGLMast;
		private dsInventory qrInventory;
		private System.Data.DataView dvTaxData;
		private System.Data.DataView dvPurchase;
		private System.Data.DataView dvBank;
		/// <summary>
		/// Both views sit over qrAccount.TaxData. dvTaxData is used with range filters in report
		/// kind 3, and dvTaxDetail with a per-code filter in report kind 2.
		/// </summary>
		private System.Data.DataView dvTaxDetail;
		private System.Data.DataView dvPurchaseList;
		/// <summary>
		/// When checked, HeaderData sorts the buyer and customer views by a second column instead
		/// of Code. Kinds 2, 3 and 4 sort by Code again because they call Find.
		/// </summary>
		private System.Windows.Forms.CheckBox chkMonthH;
		private System.Data.DataView dvSalesDetail;
		private System.Data.DataView dvPurchaseDetail;
		private dsAccount qrAccount;
        /// <summary>
        /// A second view over the Buyer table. CalculateBalances writes each code's balance into
        /// it, and report kind 5 reads the balances back through a range filter.
        /// </summary>
        private System.Data.DataView dvBuyerByName;
        /// <summary>
        /// Code range bounds. The combo handlers copy the selected code here, but RangeFilter and
        /// the queries read the text as it stands, so a typed value is used as it is.
        /// </summary>
        private System.Windows.Forms.TextBox txtFrom;
        private System.Windows.Forms.TextBox txtTo;
        /// <summary>
        /// View over the Customer table. It feeds the code combos at load and is the data for
        /// report kinds 0 and 6.
        /// </summary>
        private System.Data.DataView dvCustomerByName;
        private dsBank qrBank;
        /// <summary>
        /// Result table for report kind 7, built entirely in code by LoadOutstanding.
        /// </summary>
        private System.Data.DataView dvOutstanding;
        /// <summary>
        /// Read-only view over MiscTable, sorted on GLCOA.
        /// </summary>
        private System.Data.DataView dvMiscTable;
        /// <summary>
        /// Hidden until report kind 3 is selected, which shows and checks it. While checked,
        /// HeaderData does not stop early for an empty buyer list, and report kind 3 uses a
        /// different range filter.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox1;
        /// <summary>
        /// Result tables for report kind 8 and for kinds 9 and 10.
        /// </summary>
        private System.Data.DataView dvAgingCurrency;
        private System.Data.DataView dvAgingCurrencyR;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// The aging choice. It picks the filter suffix in report kinds 5 and 7 and decides in kind
        /// 2 whether per-item rows are written.
        /// </summary>
        private System.Windows.Forms.RadioButton rdbCurrency;
        private System.Windows.Forms.RadioButton rdbAge31;
        private System.Windows.Forms.RadioButton rdbAge14;
        private System.Windows.Forms.RadioButton rdbAge7;
        /// <summary>
        /// Bank detail rows loaded by LoadOutstanding and spread over the outstanding rows by
        /// reference.
        /// </summary>
        private System.Data.DataView dvBankDetail;
        private dsInventoryR qrInventoryR;
        private System.ComponentModel.Container components;

        /// <summary>
        /// Twelve StringTable ids. Their positions 0 to 11 are the report indexes that the switches
        /// in ViewReport, HeaderData, the layout-combo handler and ViewReportDesigner use.
        /// </summary>
        private static readonly int[] aReportTags = { 647271, 647192, 647188, 17580, 647182, 299299,
                                                      647175, 647217, 647214, 647206, 647388, 489951 };
		
		#endregion Fields 

		#region Constructors (1) 

		/// <summary>
		/// Builds the controls, then replaces their texts with the user's language, then applies
		/// the skin colour.
		/// </summary>
		public FrmCustomerReports()
		{
		    InitializeComponent();
			// Runs after InitializeComponent because it overwrites the texts set by the designer.
			LoadLabel();
			
			BackColor = FrmMain.pcSkillColor;
		    // The size after construction is the base size that the font-resize helpers and
		    // SaveFormState scale against.
		    iFormWidth = Width;
		    iFormHeight = Height;
			// Sets the help file; the topic keyword is set again in Load once the mode is known.
			helpProvider1.HelpNamespace = FrmMain.pszHelpFile;
		}

		#endregion Constructors 
		#region Methods

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container before the base class disposes the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Windows Forms designer setup. It binds each DataView to a table of a typed dataset, lays
        /// out the controls and hooks the form events; Activated and Enter both use
        /// FrmCustomerReports_Activated.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCustomerReports));
            this.dvBuyer = new System.Data.DataView();
            this.qrCommon = new LorveNia.dsCommon();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.txtTo = new System.Windows.Forms.TextBox();
            this.txtFrom = new System.Windows.Forms.TextBox();
            this.chkMonthH = new System.Windows.Forms.CheckBox();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmublSubReport = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmublReport = new System.Windows.Forms.ComboBox();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cmublMainType = new System.Windows.Forms.ComboBox();
            this.dvGeneralA4 = new System.Data.DataView();
            this.dvGLMast = new System.Data.DataView();
            this.qrInventory = new LorveNia.dsInventory();
            this.dvTaxData = new System.Data.DataView();
            this.qrAccount = new LorveNia.dsAccount();
            this.dvPurchase = new System.Data.DataView();
            this.dvBank = new System.Data.DataView();
            this.dvTaxDetail = new System.Data.DataView();
            this.dvPurchaseList = new System.Data.DataView();
            this.dvSalesDetail = new System.Data.DataView();
            this.dvPurchaseDetail = new System.Data.DataView();
            this.dvBuyerByName = new System.Data.DataView();
            this.dvCustomerByName = new System.Data.DataView();
            this.dvMiscTable = new System.Data.DataView();
            this.qrBank = new LorveNia.dsBank();
            this.dvOutstanding = new System.Data.DataView();
            this.dvAgingCurrency = new System.Data.DataView();
            this.dvAgingCurrencyR = new System.Data.DataView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdbCurrency = new System.Windows.Forms.RadioButton();
            this.rdbAge31 = new System.Windows.Forms.RadioButton();
            this.rdbAge14 = new System.Windows.Forms.RadioButton();
            this.rdbAge7 = new System.Windows.Forms.RadioButton();
            this.dvBankDetail = new System.Data.DataView();
            this.qrInventoryR = new LorveNia.dsInventoryR();
            ((System.ComponentModel.ISupportInitialize)(this.dvBuyer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.qrCommon)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dvGeneralA4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvGLMast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.qrInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvTaxData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.qrAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvPurchase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvBank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvTaxDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvPurchaseList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvSalesDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvPurchaseDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvBuyerByName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvCustomerByName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvMiscTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.qrBank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvOutstanding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvAgingCurrency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvAgingCurrencyR)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dvBankDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.qrInventoryR)).BeginInit();
            this.SuspendLayout();
            // 
            // dvBuyer
            // 
            this.dvBuyer.Table = this.qrCommon.Buyer;
            // 
            // qrCommon
            // 
            this.qrCommon.DataSetName = "dsCommon";
            this.qrCommon.Locale = new System.Globalization.CultureInfo("en-GB");
            this.qrCommon.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Controls.Add(this.txtTo);
            this.groupBox1.Controls.Add(this.txtFrom);
            this.groupBox1.Controls.Add(this.chkMonthH);
            this.groupBox1.Controls.Add(this.dtpTo);
            this.groupBox1.Controls.Add(this.dtpFrom);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmublSubReport);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmublReport);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.groupBox1.Location = new System.Drawing.Point(51, 96);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(630, 190);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Select the reports to be printed or previewed";
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(488, 29);
            this.checkBox1.Name = "chkX";
            this.checkBox1.Size = new System.Drawing.Size(117, 29);
            this.checkBox1.TabIndex = 19;
            this.checkBox1.Text = "HISTORICAL BALANCE";
            this.checkBox1.Visible = false;
            // 
            // txtTo
            // 
            this.txtTo.Location = new System.Drawing.Point(488, 143);
            this.txtTo.Name = "txtTo";
            this.txtTo.Size = new System.Drawing.Size(117, 26);
            this.txtTo.TabIndex = 18;
            // 
            // txtFrom
            // 
            this.txtFrom.Location = new System.Drawing.Point(488, 91);
            this.txtFrom.Name = "txtFrom";
            this.txtFrom.Size = new System.Drawing.Size(117, 26);
            this.txtFrom.TabIndex = 17;
            // 
            // chkMonthH
            // 
            this.chkMonthH.Location = new System.Drawing.Point(279, 29);
            this.chkMonthH.Name = "chkMonthH";
            this.chkMonthH.Size = new System.Drawing.Size(168, 29);
            this.chkMonthH.TabIndex = 16;
            this.chkMonthH.Text = "MONTH\'S HISTORICAL BALANCE";
            // 
            // dtpTo
            // 
            this.dtpTo.Location = new System.Drawing.Point(16, 144);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(210, 26);
            this.dtpTo.TabIndex = 14;
            // 
            // dtpFrom
            // 
            this.dtpFrom.Location = new System.Drawing.Point(16, 94);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(210, 26);
            this.dtpFrom.TabIndex = 13;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Location = new System.Drawing.Point(16, 123);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(182, 21);
            this.label3.TabIndex = 12;
            this.label3.Text = "To";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Location = new System.Drawing.Point(16, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(183, 23);
            this.label2.TabIndex = 11;
            this.label2.Text = "From";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmublSubReport
            // 
            this.cmublSubReport.DisplayMember = "Description";
            this.cmublSubReport.DropDownWidth = 300;
            this.cmublSubReport.Location = new System.Drawing.Point(277, 143);
            this.cmublSubReport.Name = "cmublSubReport";
            this.cmublSubReport.Size = new System.Drawing.Size(205, 26);
            this.cmublSubReport.TabIndex = 9;
            this.cmublSubReport.ValueMember = "Code";
            this.cmublSubReport.SelectedIndexChanged += new System.EventHandler(this.cmublSubReport_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Location = new System.Drawing.Point(277, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(170, 22);
            this.label1.TabIndex = 6;
            this.label1.Text = "Main Type";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmublReport
            // 
            this.cmublReport.DisplayMember = "Description";
            this.cmublReport.DropDownWidth = 300;
            this.cmublReport.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cmublReport.Location = new System.Drawing.Point(277, 91);
            this.cmublReport.Name = "cmublReport";
            this.cmublReport.Size = new System.Drawing.Size(205, 26);
            this.cmublReport.TabIndex = 5;
            this.cmublReport.ValueMember = "Code";
            this.cmublReport.SelectedIndexChanged += new System.EventHandler(this.cmublReport_SelectedIndexChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cmublMainType);
            this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox3.Location = new System.Drawing.Point(51, 27);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(630, 64);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Select a the report format";
            // 
            // cmublMainType
            // 
            this.cmublMainType.DisplayMember = "Description";
            this.cmublMainType.Location = new System.Drawing.Point(17, 24);
            this.cmublMainType.Name = "cmublMainType";
            this.cmublMainType.Size = new System.Drawing.Size(364, 26);
            this.cmublMainType.TabIndex = 0;
            this.cmublMainType.Text = "cmublMainType";
            this.cmublMainType.ValueMember = "Code";
            this.cmublMainType.SelectedIndexChanged += new System.EventHandler(this.cmublMainType_SelectedIndexChanged);
            // 
            // dvGeneralA4
            // 
            this.dvGeneralA4.Table = this.qrCommon.GeneralA4;
            // 
            // dvGLMast
            // 
            this.dvGLMast.Table = this.qrCommon.GLMast;
            // 
            // qrInventory
            // 
            this.qrInventory.DataSetName = "dsInventory";
            this.qrInventory.Locale = new System.Globalization.CultureInfo("en-GB");
            this.qrInventory.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dvTaxData
            // 
            this.dvTaxData.Table = this.qrAccount.TaxData;
            // 
            // qrAccount
            // 
            this.qrAccount.DataSetName = "dsAccount";
            this.qrAccount.Locale = new System.Globalization.CultureInfo(StringTable.Get(5042));
            this.qrAccount.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dvPurchase
            // 
            this.dvPurchase.Table = this.qrInventory.Purchase;
            // 
            // dvBank
            // 
            this.dvBank.Table = this.qrCommon.Bank;
            // 
            // dvTaxDetail
            // 
            this.dvTaxDetail.Table = this.qrAccount.TaxData;
            // 
            // dvPurchaseList
            // 
            this.dvPurchaseList.Table = this.qrInventory.Purchase;
            // 
            // dvSalesDetail
            // 
            this.dvSalesDetail.Table = this.qrInventory.SalesDetail;
            // 
            // dvPurchaseDetail
            // 
            this.dvPurchaseDetail.Table = this.qrInventory.PurchaseDetail;
            // 
            // dvBuyerByName
            // 
            this.dvBuyerByName.Table = this.qrCommon.Buyer;
            // 
            // dvCustomerByName
            // 
            this.dvCustomerByName.Table = this.qrCommon.Customer;
            // 
            // dvMiscTable
            // 
            this.dvMiscTable.AllowDelete = false;
            this.dvMiscTable.AllowEdit = false;
            this.dvMiscTable.AllowNew = false;
            this.dvMiscTable.Sort = "GLCOA";
            this.dvMiscTable.Table = this.qrCommon.MiscTable;
            // 
            // qrBank
            // 
            this.qrBank.DataSetName = "dsBank";
            this.qrBank.Locale = new System.Globalization.CultureInfo("en-GB");
            this.qrBank.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dvOutstanding
            // 
            this.dvOutstanding.Table = this.qrBank.Outstanding;
            // 
            // dvAgingCurrency
            // 
            this.dvAgingCurrency.Table = this.qrBank.AgingCurrency;
            // 
            // dvAgingCurrencyR
            // 
            this.dvAgingCurrencyR.Table = this.qrBank.AgingCurrencyR;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdbCurrency);
            this.groupBox2.Controls.Add(this.rdbAge31);
            this.groupBox2.Controls.Add(this.rdbAge14);
            this.groupBox2.Controls.Add(this.rdbAge7);
            this.groupBox2.Enabled = false;
            this.groupBox2.Location = new System.Drawing.Point(50, 292);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(631, 67);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Please Select Age";
            // 
            // rdbCurrency
            // 
            this.rdbCurrency.Location = new System.Drawing.Point(474, 30);
            this.rdbCurrency.Name = "rdbCurrency";
            this.rdbCurrency.Size = new System.Drawing.Size(134, 21);
            this.rdbCurrency.TabIndex = 3;
            this.rdbCurrency.Text = "Currency";
            this.rdbCurrency.UseVisualStyleBackColor = true;
            // 
            // rdbAge31
            // 
            this.rdbAge31.Location = new System.Drawing.Point(313, 30);
            this.rdbAge31.Name = "rdbAge31";
            this.rdbAge31.Size = new System.Drawing.Size(155, 21);
            this.rdbAge31.TabIndex = 2;
            this.rdbAge31.Text = "Age 31 - 60";
            this.rdbAge31.UseVisualStyleBackColor = true;
            // 
            // rdbAge14
            // 
            this.rdbAge14.Location = new System.Drawing.Point(140, 30);
            this.rdbAge14.Name = "rdbAge14";
            this.rdbAge14.Size = new System.Drawing.Size(167, 21);
            this.rdbAge14.TabIndex = 1;
            this.rdbAge14.Text = "Age 14 - 30";
            this.rdbAge14.UseVisualStyleBackColor = true;
            // 
            // rdbAge7
            // 
            this.rdbAge7.Checked = true;
            this.rdbAge7.Location = new System.Drawing.Point(17, 30);
            this.rdbAge7.Name = "rdbAge7";
            this.rdbAge7.Size = new System.Drawing.Size(117, 21);
            this.rdbAge7.TabIndex = 0;
            this.rdbAge7.TabStop = true;
            this.rdbAge7.Text = "Age 0 - 14";
            this.rdbAge7.UseVisualStyleBackColor = true;
            // 
            // dvBankDetail
            // 
            this.dvBankDetail.Table = this.qrCommon.BankDetail;
            // 
            // qrInventoryR
            // 
            this.qrInventoryR.DataSetName = "dsInventoryR";
            this.qrInventoryR.Locale = new System.Globalization.CultureInfo(StringTable.Get(5042));
            this.qrInventoryR.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // FrmCustomerReports
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(729, 407);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.helpProvider1.SetHelpKeyword(this, "Customer_Reports.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(900, 600);
            this.Name = "FrmCustomerReports";
            this.helpProvider1.SetShowHelp(this, true);
            this.Text = "Sales Reports";
            this.Activated += new System.EventHandler(this.FrmCustomerReports_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmCustomerReports_Closing);
            this.Load += new System.EventHandler(this.FrmCustomerReports_Load);
            this.Shown += new System.EventHandler(this.FrmCustomerReports_Shown);
            this.BackColorChanged += new System.EventHandler(this.FrmCustomerReports_BackColorChanged);
            this.Enter += new System.EventHandler(this.FrmCustomerReports_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.dvBuyer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.qrCommon)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dvGeneralA4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvGLMast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.qrInventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvTaxData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.qrAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvPurchase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvBank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvTaxDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvPurchaseList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvSalesDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvPurchaseDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvBuyerByName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvCustomerByName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvMiscTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.qrBank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvOutstanding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvAgingCurrency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvAgingCurrencyR)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dvBankDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.qrInventoryR)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Event menampilkan kondisi-kondisi awal pada saat form dibuka.
        /// </summary>
        private void FrmCustomerReports_Load(object sender, System.EventArgs e)
        {
			// Every command from dbFactory uses FrmMain.ConnectionDb. The connection is opened
			// only around each batch of queries and closed afterwards.
			cmsSales12 = dbFactory.GetCommand();
			cmsSales13 = dbFactory.GetCommand();
			cmsSales14 = dbFactory.GetCommand();
			cmsSales15 = dbFactory.GetCommand();
			cmsSales16 = dbFactory.GetCommand();

            cmsSales12.Connection = FrmMain.ConnectionDb;
            cmsSales13.Connection = FrmMain.ConnectionDb;
            cmsSales14.Connection = FrmMain.ConnectionDb;
            cmsSales15.Connection = FrmMain.ConnectionDb;
            cmsSales16.Connection = FrmMain.ConnectionDb;

            // cmsSales11 is reused below for the Company row and the buyer, customer and misc
            // loads by swapping its CommandText.
            cmsSales11 = dbFactory.GetCommand();
            cmsSales11.Connection = FrmMain.ConnectionDb;

			// data untuk DropDownList
			FrmMain.SetComboBoxData("MTEXT3", alGeneralPurpose);
			FrmMain.SetComboBoxData("DOCTYPE", alTranType);
			
			// Form number 1 selects receivable mode and any other value payable mode. blnAR must
			// be set before prepareOutstandingCommand and comboBoxData run, because both branch on
			// it.
			if (FrmMain.piFormNo == 1) 
			{
				blnAR = true;
				helpProvider1.SetHelpKeyword(this, "commontask_report_autentaralporan_3.htm");
			}
			else 
			{
				blnAR = false;
				helpProvider1.SetHelpKeyword(this, "commontask_report_autentaralporan_4.htm");
			}
	
			// Setup default date from accounting period.
            GetPeriodSE setDateInfo = new GetPeriodSE();
			// The period start fills dtpFrom and is kept in datStart, and today's date fills
			// dtpTo.
			setDateInfo.Process("PerStart");
			dtpFrom.Value = setDateInfo.StartDate;
			datStart = setDateInfo.StartDate;
			setDateInfo.Process("Today");
			dtpTo.Value = setDateInfo.EndDate;

            // The reader below needs an open connection. The connection is closed only after the
            // misc table has loaded.
            if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
                FrmMain.ConnectionDb.Open();
            // Reads the company setup row. Its four columns go into the aging fields by position.
            cmsSales11.CommandText = "SELECT PL,APControl,ARControl,Nondeductible FROM Company WHERE SetupCode=1";
            System.Data.Common.DbDataReader reader = cmsSales11.ExecuteReader();

            // Each row overwrites the fields, so if there were several rows the last one read
            // would supply the values.
            while (reader.Read())
            {
                // Each value is parsed in the same try, so a bad column leaves that value and the
                // ones after it at their previous values, which start at 0.
                try
                {
                    iBackLog1_to = Int32.Parse(reader[0].ToString());
                    iBackLog2_to = Int32.Parse(reader[1].ToString());
                    iBackLog3_to = Int32.Parse(reader[2].ToString());
                    iBackLog4_from = Int32.Parse(reader[3].ToString());
                }
                catch
                {
                }
            }

            // The reader is closed so the next commands on the same connection can run.
            reader.Close();

            // Metode pencarian data pada database
			prepareCommand();
            prepareOutstandingCommand();

			// Setup detail Customer/Vendor.
            if (blnAR == true)
            {
                // Buyer rows flagged as customers in receivable mode, or as suppliers in payable
                // mode. Every Load here has an empty catch, so a failed query leaves that table
                // empty and loading carries on.
                cmsSales11.CommandText = "SELECT Code, CoName FROM Buyer WHERE CUSTOMER = 'True' ";
                try { qrCommon.Buyer.Load(cmsSales11.ExecuteReader()); }
                catch { }

                // Only customers not marked inactive, ordered by name. The false literal is joined
                // into the text for the same reason as in prepareCommand.
                cmsSales11.CommandText = "SELECT Code,CoName FROM Customer WHERE Inactive = '" + FrmMain.pszFalse + "' ORDER BY CoName";
                try { qrCommon.Customer.Load(cmsSales11.ExecuteReader()); }
                catch { }
              }
			else
            {
                cmsSales11.CommandText = "SELECT Code,CoName FROM Buyer WHERE SUPPLIER = 'True' ";
                try { qrCommon.Buyer.Load(cmsSales11.ExecuteReader()); }
                catch { }

				cmsSales11.CommandText = "SELECT Code,CoName from Customer WHERE Inactive = '" + FrmMain.pszFalse + "' ORDER BY CoName";
                try { qrCommon.Customer.Load(cmsSales11.ExecuteReader());  }
                catch { }
            }

            // Memasukkan semua data referensi Misc. kedalam sebuah DataView
			cmsSales11.CommandText = "select * from MiscTable order by MTYPE, RefNo";
            // All misc reference rows, for dvMiscTable.
            try { qrCommon.MiscTable.Load(cmsSales11.ExecuteReader()); }
            catch { }
			// Closed here; later loaders reopen it when they need it.
			FrmMain.ConnectionDb.Close();

            // Builds the layout list for the first time, so the step that rebinds to a copy is
            // skipped.
            comboBoxData(true);

            // The list is built in CUSTOMER order. Each item pairs the trimmed Code (the value)
            // with the CUSTOMER text (what is shown).
            dvCustomerByName.Sort = "CUSTOMER";
			for (int i=0;i<dvCustomerByName.Count;i++)
                alCustomerFrom.Add(new MiscTable(dvCustomerByName[i]["Code"].ToString().Trim(), dvCustomerByName[i]["CUSTOMER"].ToString()));
            // The two combo boxes get separate lists, so moving one does not move the other
            // through a shared CurrencyManager.
            alCustomerTo = (System.Collections.ArrayList)alCustomerFrom.Clone();
            // Binding the lists fires the SelectedIndexChanged handlers, which copy the selected
            // code into txtFrom and txtTo.
            cmublReport.DataSource = alCustomerFrom;
            cmublSubReport.DataSource = alCustomerTo;
            // Re-sorting by Code makes row 0 the lowest code and the last row the highest, so the
            // default range covers every customer.
            dvCustomerByName.Sort = "Code";
            // With no customers, both combos keep their default positions and the text boxes stay
            // as they are.
            if (dvCustomerByName.Count > 0)
            {
                // The "to" box is filled by searching cmublReport, not cmublSubReport; both lists
                // are clones of the same items, so the indexes match.
                cmublReport.SelectedIndex = cmublReport.FindStringExact(dvCustomerByName[0]["CUSTOMER"].ToString());
                cmublSubReport.SelectedIndex = cmublReport.FindStringExact(dvCustomerByName[dvCustomerByName.Count - 1]["CUSTOMER"].ToString());
            }

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			// The colour taken here is the skin colour set in the constructor. BackColorChanged
			// restores it.
			oldColor = BackColor;
			// Until a report is run, only the print-related toolbar buttons are enabled for this
			// form.
			freshType = LorveNiaEnum.RefreshToolbarText.DisableAllExceptPrint;
			FormControl(freshType);
			// iLoad stays false until this point, so the report changes made while the combos are
			// filled do not build reports; the selection of 0 below is the first one that does.
			cmublMainType.SelectedIndex = -1;  
			iLoad = true;
			// SizeChanged is hooked only after loading, so the resize done by GetFormState and
			// later resizes reapply the font layout and clear the combo text selection.
			this.SizeChanged += new System.EventHandler(this.FrmCustomerReports_Shown);

			// Membaca usalan properti-properti form terakhir yang aktif
			gpPurpose.GetFormState(this);
			
			// The first selection that reaches the handler, so the date pickers, combos and aging
			// box are enabled for layout 0.
			cmublMainType.SelectedIndex = 0;
			// A maximized main window means the form opens maximized, so the font layout is
			// reapplied straight away.
			if (FrmMain.pbIsMaximized)
				FrmCustomerReports_Shown(this, new EventArgs());
        }

        /// <summary>
        /// Untuk menampilkan setiap label berdasarkan bahasa yang telah ditentukan.
        /// </summary>
		public void LoadLabel()
		{
			// Every caption comes from FrmMain.GetWord, so the texts set in InitializeComponent
			// are only defaults.
			this.groupBox1.Text = FrmMain.GetWord("SRCHREPORT");  // teks groupBox reportType
			this.groupBox3.Text = FrmMain.GetWord("STReport");  // teks groupBox summaryType
			
			label1.Text = FrmMain.GetWord("MainType");
			label2.Text = FrmMain.GetWord("From");
			label3.Text = FrmMain.GetWord("To");
			this.chkMonthH.Text = FrmMain.GetWord("MonthHistBal");

			this.groupBox2.Text = FrmMain.GetWord("PleaseAging");
			this.rdbAge7.Text = FrmMain.GetWord("Age014");
			// The two middle age captions get the same StringTable suffix added to the translated
			// word.
			this.rdbAge14.Text = FrmMain.GetWord("Age3160") + StringTable.Get(4740);
			this.rdbAge31.Text = FrmMain.GetWord("Age6190") + StringTable.Get(4740);
			this.rdbCurrency.Text = FrmMain.GetWord("Currency");

			// When font scaling is on, the control sizes are stored against the base size so they
			// can be rescaled later.
			if (FrmMain.pbFontChange)
                gpPurpose.ControlsSizeSave(this, iFormWidth, iFormHeight);
		}

        /// <summary>
        /// Untuk mengatur warna form.
        /// </summary>
		private void FrmCustomerReports_Activated(object sender, System.EventArgs e)
		{
			// Runs on both Activated and Enter, so switching between MDI children reapplies this
			// form's toolbar state and clears the status text.
			FormControl(freshType);
            FrmMain.toolStripStatusLabel2.Text = "";
		}

        /// <summary>
        /// Fungsi untuk membuat parameter untuk database
        /// </summary>
        private void prepareCommand()
		{
            // These commands run on ConnectionStd, not ConnectionDb. Only cmsSales102 and
            // cmsSales103 get texts and parameters here.
            cmsSales101.Connection = FrmMain.ConnectionStd;
            cmsSales102.Connection = FrmMain.ConnectionStd;
            cmsSales103.Connection = FrmMain.ConnectionStd;
            cmsSales104.Connection = FrmMain.ConnectionStd;

            // The false literal is joined into the SQL text and not passed as a parameter, because
            // its form depends on the database in use.
            cmsSales102.CommandText = StringTable.Get(652447) + FrmMain.pszFalse + StringTable.Get(316588)
                + FrmMain.pszFalse + StringTable.Get(653237);
			// The two date parameters are added in the order of their markers in the text, because
			// ODBC binds by position.
			cmsSales102.Parameters.Add(StringTable.Get(17551), OdbcType.DateTime, 0);
			cmsSales102.Parameters.Add(StringTable.Get(17541), OdbcType.DateTime, 0);

            cmsSales103.CommandText = StringTable.Get(652896);
			// A two-character type parameter comes before the dates.
			cmsSales103.Parameters.Add(StringTable.Get(53507), OdbcType.NVarChar, 2);
			cmsSales103.Parameters.Add(StringTable.Get(17551), OdbcType.DateTime, 0);
			cmsSales103.Parameters.Add(StringTable.Get(17541), OdbcType.DateTime, 0);

            // Database kind 1 uses one set of texts and any other kind the other set. cmsSales13
            // and cmsSales14 differ only in the middle piece, which selects the receivable or
            // payable rows.
            if (FrmMain.piDatabase == 1)
            {
                cmsSales12.CommandText = StringTable.Get(651562);
                cmsSales13.CommandText = StringTable.Get(651422) + FrmMain.pszFalse + StringTable.Get(316588) + FrmMain.pszFalse
                    + StringTable.Get(335739) + FrmMain.pszFalse + StringTable.Get(653237);
                cmsSales14.CommandText = StringTable.Get(651422) + FrmMain.pszFalse + StringTable.Get(316588) + FrmMain.pszFalse
                    + StringTable.Get(577193) + FrmMain.pszFalse + StringTable.Get(653237);
                cmsSales15.CommandText = StringTable.Get(651852);
                cmsSales16.CommandText = StringTable.Get(654526);
            }
            else
            {
                cmsSales12.CommandText = StringTable.Get(653392);
                cmsSales13.CommandText = StringTable.Get(651422) + FrmMain.pszFalse + StringTable.Get(316588) + FrmMain.pszFalse
                    + StringTable.Get(335739) + FrmMain.pszFalse + StringTable.Get(654292);
                cmsSales14.CommandText = StringTable.Get(651422) + FrmMain.pszFalse + StringTable.Get(316588) + FrmMain.pszFalse
                    + StringTable.Get(577193) + FrmMain.pszFalse + StringTable.Get(654292);
                cmsSales15.CommandText = StringTable.Get(654259);
                cmsSales16.CommandText = StringTable.Get(648327);
            }

            // cmsSales12 takes a date range, two two-character type values and a 13-character
            // code. LoadGLMast fills all five before each run.
            dbFactory.SetParameter(cmsSales12, StringTable.Get(17551), DbType.DateTime, 0);
            dbFactory.SetParameter(cmsSales12, StringTable.Get(17541), DbType.DateTime, 0);
            dbFactory.SetParameter(cmsSales12, StringTable.Get(647283), DbType.String, 2);
            dbFactory.SetParameter(cmsSales12, StringTable.Get(647273), DbType.String, 2);
            dbFactory.SetParameter(cmsSales12, "Code", DbType.String, 13);
            dbFactory.SetParameter(cmsSales13, StringTable.Get(17551), DbType.DateTime, 0);
            dbFactory.SetParameter(cmsSales13, StringTable.Get(17541), DbType.DateTime, 0);
            dbFactory.SetParameter(cmsSales14, StringTable.Get(17551), DbType.DateTime, 0);
            dbFactory.SetParameter(cmsSales14, StringTable.Get(17541), DbType.DateTime, 0);
            // cmsSales15 and cmsSales16 take the two code bounds and then the date range.
            // LoadInvoiceDetail fills them from the text boxes and date pickers.
            dbFactory.SetParameter(cmsSales15, StringTable.Get(352202), DbType.String, 13);
            dbFactory.SetParameter(cmsSales15, StringTable.Get(352198), DbType.String, 13);
            dbFactory.SetParameter(cmsSales15, StringTable.Get(17551), DbType.DateTime, 0);
            dbFactory.SetParameter(cmsSales15, StringTable.Get(17541), DbType.DateTime, 0);
            dbFactory.SetParameter(cmsSales16, StringTable.Get(352202), DbType.String, 13);
            dbFactory.SetParameter(cmsSales16, StringTable.Get(352198), DbType.String, 13);
            dbFactory.SetParameter(cmsSales16, StringTable.Get(17551), DbType.DateTime, 0);
            dbFactory.SetParameter(cmsSales16, StringTable.Get(17541), DbType.DateTime, 0);
		}

        /// <summary>
        /// Untuk mengatur tampilan warna menu-toolbar
        /// </summary>
        private void FormControl(LorveNiaEnum.RefreshToolbarText csType)
        {
			// Delegates to the helper, which recolours the main toolbar and menu for this form
			// with the given state and key.
			gpPurpose.RefreshColor(this, csType, StringTable.Get(494287));
        }

        /// <summary>
        /// Menyamakan warna MdiClient dengan warna BackColor pada form ini.
        /// </summary>
        private void YellowMenu()
        {
            // Setting the parent's colour to another value and then back leaves it unchanged, but
            // each assignment that changes the value raises the parent's colour-change handling,
            // which the main window reacts to.
            Color tmpC = this.ParentForm.BackColor;
            this.ParentForm.BackColor = System.Drawing.Color.AliceBlue;
            this.ParentForm.BackColor = tmpC;
        }

        /// <summary>
        /// Untuk mengatur warna-warna tertentu pada MdiClient dan menyimpan ukuran form.
        /// </summary>
		private void FrmCustomerReports_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
            // The size is saved against the base size before the form goes away.
            gpPurpose.SaveFormState(this, iFormWidth, iFormHeight);
			// Tells the main window to rebuild the receivable or payable report menu and to
			// disable all toolbar buttons once this form is closed.
			FrmMain.pbMenu = true;
			if (blnAR == true)
                FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionARReport;
			else
                FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionAPReport;
			FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
			YellowMenu();
			// The form disposes itself from inside Closing, so nothing should use its controls
			// after this handler returns.
			Dispose();
		}

		/// <summary>
		/// Also hooked to SizeChanged after loading. Each resize rescales controls when font
		/// scaling is on and clears the highlighted text that a resize leaves in the combos.
		/// </summary>
		private void FrmCustomerReports_Shown(object sender, System.EventArgs e)
		{
			if (FrmMain.pbFontChange)
			{
				gpPurpose.ControlsSizeGet(this, iFormWidth, iFormHeight);
			}
			// Select(0, 0) puts the caret at the start with nothing selected.
			cmublReport.Select(0,0);
            cmublSubReport.Select(0, 0);
            cmublMainType.Select(0, 0);
		}

		protected override void WndProc(ref Message m)
		{
			if (m.Msg == 0x0112) // WM_SYSCOMMAND
			{
				// Only restore and maximize update the shared maximized flag; other system
				// commands leave it as it is.
				if (((int)m.WParam & 0xFFF0) == 0xF120 || ((int)m.WParam & 0xFFF0) == 0xF030) // restore or maximize
				{
					FrmMain.pbIsMaximized = false;
                    if (((int)m.WParam & 0xFFF0) == 0xF030)   //Maximize event
						FrmMain.pbIsMaximized = true;
				}
			}
			base.WndProc(ref m);
		}

        /// <summary>
        /// Untuk menampilkan format tertentu pada ToolStrip.
        /// </summary>
		private void FrmCustomerReports_BackColorChanged(object sender, System.EventArgs e)
		{
			// The handler acts only on every second BackColorChanged. The first call just sets the
			// flag, and the second also fires from the BackColor reset below, so the toolbar
			// action is carried out only once.
			if (blnRefresh == false)
			{
			    blnRefresh = true;
			    return;
			}
			blnRefresh = false;
			BackColor = oldColor;

			// FrmMain.pToolBar says which toolbar button was pressed. Print and Preview both go
			// through ViewReport, and blnMax tells it which dialog to open.
			switch (FrmMain.pToolBar)
			{
				case LorveNiaEnum.TableMovementText.Print : // Print
					blnMax = true;
					ViewReport();
					break;
				case LorveNiaEnum.TableMovementText.Preview : // Preview
					blnMax = false;
					ViewReport();
					break;

				case LorveNiaEnum.TableMovementText.ReportEdit:
					// Editing needs a selected layout.
					if (cmublMainType.SelectedIndex == -1)
						break;
					sReportType = FrmMain.GetReportType(alReportType, cmublMainType, "");	
					ViewReportDesigner();
					break;

				case LorveNiaEnum.TableMovementText.ReportDelete:
					// A delete is refused when one layout or none is left, so the list never
					// becomes empty.
					if (cmublMainType.Items.Count <= 1)
						break;
					Choice = gpPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_report);
					if (Choice == DialogResult.Yes)
					{
						// The type is read before the delete, while the layout to remove is still
						// selected.
						sReportType = FrmMain.GetReportType(alReportType, cmublMainType, "");	
						iLoad = false;
						// Selecting the last item with iLoad off and then item 0 with iLoad on
						// makes sure SelectedIndexChanged fires for a real change after the
						// delete.
						gpPurpose.DeleteReport(alReportUse, alReportTypeSave, cmublMainType);
						cmublMainType.SelectedIndex = cmublMainType.Items.Count - 1;
						iLoad = true;
						cmublMainType.SelectedIndex = 0;
					}
					break;
				// This action does nothing on this form.
				case LorveNiaEnum.TableMovementText.Clear :  // Find
					break;
			}
		}

        /// <summary>
        /// Maps the report's tag text to its position in aReportTags; every switch on report kind
        /// uses this index, so the order of the array must not change. Unknown tags return -1.
        /// </summary>
        private int GetReportIndex(string sRepPrintName)
        {
            // A linear search that fetches each tag's text from StringTable and returns the first
            // match, so two ids with the same text would both map to the lower index.
            for (int i = 0; i < aReportTags.Length; i++)
            {
                if (sRepPrintName == StringTable.Get(aReportTags[i]))
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Joins the two text box values into a RowFilter expression between the given prefix and
        /// suffix, with a fixed StringTable separator between the bounds. The values go in
        /// unescaped, exactly as typed.
        /// </summary>
        private string RangeFilter(string sPrefix, string sSuffix)
        {
            return sPrefix + txtFrom.Text + StringTable.Get(647318) + txtTo.Text + sSuffix;
        }

        /// <summary>
        /// fungsi untuk menyiapkan data ke dalam report
        /// </summary>
        private void ViewReport()
        {
            // With no layout selected nothing is built, but the filters at the end are still
            // cleared.
            cmublMainType.Focus();
            if (cmublMainType.SelectedIndex != -1)
            {
                // The progress bar on the main status strip shows the stages: 5 here, 35 and 50 in
                // HeaderData, 80 when the data is ready, then 100.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                FrmMain.toolStripProgressBar1.Visible = true;
                FrmMain.toolStripProgressBar1.Value = 5;

                // A new report is built each time from the saved layout id held in the combo's
                // value, so changes saved in the designer are picked up.
                rpt = new RepAccount();
                gpPurpose.CreateReport(rpt, int.Parse(cmublMainType.SelectedValue.ToString()));

                int iReport = GetReportIndex(rpt.Tag.ToString());
                // An unknown report tag falls back to the first layout, so a report made from an
                // unlisted template still prints.
                if (iReport == -1)
                    iReport = 0;

                // The data has to be filled before the report is bound below. HeaderData fills
                // different tables depending on the index.
                HeaderData(iReport);
                FrmMain.toolStripProgressBar1.Visible = false;

                // Each case binds the view or dataset that HeaderData filled for this index and
                // fills the header labels that the layout has. Cases 9 to 11 bind a whole dataset
                // with a DataMember, so the report can reach the related tables.
                switch (iReport)
                {
                    case 0:
                        // Index 0 binds the customer view with the code range filter that
                        // HeaderData applied.
                        rpt.Summary1.Text = cmublReport.Text;
                        rpt.Summary2.Text = cmublSubReport.Text;
                        rpt.DataSource = dvCustomerByName;
                        rpt.DataMember = dvCustomerByName.Table.TableName.ToString();
                        break;
                    case 1:
                        rpt.DataSource = dvGeneralA4;
                        rpt.DataMember = dvGeneralA4.Table.TableName.ToString();
                        rpt.Summary1.Text = cmublReport.Text;
                        rpt.Summary2.Text = cmublSubReport.Text;
                        rpt.lblFromDate.Text = dtpFrom.Value.ToLongDateString();
                        rpt.lblToDate.Text = dtpTo.Value.ToLongDateString();
                        break;
                    case 2:
                        rpt.Summary1.Text = cmublReport.Text;
                        rpt.Summary2.Text = cmublSubReport.Text;
                        rpt.DataSource = dvGeneralA4;
                        rpt.DataMember = dvGeneralA4.Table.TableName.ToString();
                        break;
                    case 3:
                    case 4:
                        rpt.Summary1.Text = cmublReport.Text;
                        rpt.Summary2.Text = cmublSubReport.Text;
                        rpt.DataSource = dvGeneralA4;
                        rpt.DataMember = dvGeneralA4.Table.TableName.ToString();
                        rpt.lblFromDate.Text = dtpFrom.Value.ToLongDateString();
                        rpt.lblToDate.Text = dtpTo.Value.ToLongDateString();
                        break;
                    case 5:
                        rpt.DataSource = dvGeneralA4;
                        rpt.DataMember = dvGeneralA4.Table.TableName.ToString();
                        rpt.lblToDate.Text = dtpTo.Value.ToLongDateString();
                        break;
                    case 6:
                        rpt.DataSource = dvGeneralA4;
                        rpt.DataMember = dvGeneralA4.Table.TableName.ToString();
                        break;
                    case 7:
                        rpt.lblToDate.Text = dtpTo.Value.ToLongDateString();
                        // The outstanding rows are sorted before binding, because LoadOutstanding
                        // adds them in the order of its passes.
                        dvOutstanding.Sort = StringTable.Get(647371);
                        rpt.DataSource = dvOutstanding;
                        rpt.DataMember = dvOutstanding.Table.TableName.ToString();
                        break;
                    case 8:
                        rpt.Summary1.Text = cmublReport.Text;
                        rpt.Summary2.Text = cmublSubReport.Text;
                        if (blnAR)
                        {
                            rpt.lblCustomer.Visible = true;
                            rpt.lblSupplier.Visible = false;
                        }
                        else
                        {
                            rpt.lblSupplier.Visible = true;
                            rpt.lblCustomer.Visible = false;
                        }
                        rpt.DataSource = dvAgingCurrency;
                        rpt.DataMember = dvAgingCurrency.Table.TableName.ToString();
                        // Aging reports show FrmMain.pdDate as the as-of date, because the buckets
                        // are counted back from it and not from dtpTo.
                        rpt.lblToDate.Text = FrmMain.pdDate.ToLongDateString();
                        break;
                    case 9:
                    case 10:
                        rpt.DataSource = qrBank;
                        rpt.DataMember = StringTable.Get(647411);
                        rpt.lblToDate.Text = FrmMain.pdDate.ToLongDateString();
                        break;
                    case 11:
                        rpt.DataSource = qrInventoryR;
                        rpt.DataMember = StringTable.Get(111728);
                        rpt.Summary1.Text = cmublReport.Text;
                        rpt.Summary2.Text = cmublSubReport.Text;
                        rpt.lblFromDate.Text = dtpFrom.Value.ToLongDateString();
                        rpt.lblToDate.Text = dtpTo.Value.ToLongDateString();
                        break;
                }

                // Company header fields come from fixed positions 0 to 6 of FrmMain.pszAddress1;
                // position 6 holds the phone number.
                rpt.CompanyName.Text = FrmMain.pszAddress1[0].ToString();
                rpt.Address1.Text = FrmMain.pszAddress1[1].ToString();
                rpt.Address2.Text = FrmMain.pszAddress1[2].ToString();
                rpt.City.Text = FrmMain.pszAddress1[3].ToString();
                rpt.State.Text = FrmMain.pszAddress1[4].ToString();
                rpt.ZipCode.Text = FrmMain.pszAddress1[5].ToString();
                rpt.FaxNo.Text = FrmMain.pszFax;
                rpt.TaxID.Text = FrmMain.pszTaxID;
                rpt.PhoneNo.Text = FrmMain.pszAddress1[6].ToString();

                FrmMain.toolStripProgressBar1.Value = 100;
                FrmMain.toolStripProgressBar1.Visible = false;

                ReportPrintTool printTool = new ReportPrintTool(rpt);
                // The pages are built before the dialog opens, so the progress bar is already
                // hidden by then.
                printTool.Report.CreateDocument(false);

                // Print opens the printer dialog with the normal cursor; otherwise a preview
                // window opens. Both calls wait until the user closes the dialog.
                if (blnMax == true)
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    printTool.PrintDialog();
                }
                else
                    printTool.ShowPreviewDialog();

                printTool.Dispose();
            }
            // Removes the code range filters that HeaderData set, so the combos and later runs see
            // every row again.
            dvBuyer.RowFilter = "";
            dvCustomerByName.RowFilter = "";
            FrmMain.toolStripProgressBar1.Visible = false;
        }

        /// <summary>
        /// Returns the open amount of one item, total less paid, each read as 0 when missing or
        /// unparsable; with blnCredit the result is never positive.
        /// </summary>
        private double GetAgeAmount(DataRowView drvTax, bool blnCredit)
        {
            double dAmount, dPaid;
            try { dAmount = double.Parse(drvTax[StringTable.Get(18336)].ToString()); }
            catch { dAmount = 0; }
            try { dPaid = double.Parse(drvTax[StringTable.Get(306026)].ToString()); }
            catch { dPaid = 0; }
            // Example: a total of 500 and 200 paid leave 300; for a credit item the result is
            // -300.
            dAmount -= dPaid;
            // A credit item is forced negative only when the open amount is positive, so an
            // overpaid credit (already negative) keeps its sign instead of flipping back to
            // positive.
            if (blnCredit && dAmount > 0)
                dAmount *= -1;
            return dAmount;
        }

        /// <summary>
        /// Untuk menentukan data apa yang akan ditampilkan dalam report.
        /// </summary>
        private void HeaderData(int iIndex)
        {
            // With no buyers loaded and the historical checkbox off, nothing is rebuilt and the
            // report prints whatever dvGeneralA4 still holds from the previous run.
            if (dvBuyer.Count == 0 && !checkBox1.Checked)
                return;

            // dDate starts at today, and a row whose date cannot be read keeps the value from the
            // row before it.
            DateTime dDate = DateTime.Today;
            string sDate = "";
            // Placeholder name written when a code is not found in dvBuyer.
            string sNoName = FrmMain.GetWord(StringTable.Get(647404));
            int iPos;
            double dCol1, dCol2, dCol3, dCol4, dTotal;
            double dAmount = 0;
            bool blnCredit = false;

            // The sort and the filter are set before the table is cleared. Index 0 has no case in
            // the switch below, so its data is just the customer view filtered here.
            dvBuyer.Sort = "Code";
            // Both views are narrowed to the txtFrom..txtTo code range before any report branch
            // runs; ViewReport clears these filters again afterwards, so other reports never see a
            // leftover range.
            dvBuyer.RowFilter = RangeFilter(StringTable.Get(647398), StringTable.Get(5791));
            dvCustomerByName.Sort = "Code";
            dvCustomerByName.RowFilter = RangeFilter(StringTable.Get(647398), StringTable.Get(5791));

            // Stage markers for the progress bar on the main status strip.
            FrmMain.toolStripProgressBar1.Value = 35;
            FrmMain.toolStripProgressBar1.Value = 50;

            // The shared GeneralA4 table is emptied first because every branch below only appends
            // rows through AddNew.
            if (dvGeneralA4.Count > 0)
                dvGeneralA4.Table.Clear();

            // This sort also sets the order in which kinds 1, 5 and 6 read codes, because they do
            // not sort again.
            if (chkMonthH.Checked)
            {
                dvBuyer.Sort = StringTable.Get(18436);
                dvCustomerByName.Sort = StringTable.Get(18436);
            }
            else
            {
                dvBuyer.Sort = "Code";
                dvCustomerByName.Sort = "Code";
            }

            // Each case appends rows in its own layout; kinds 7 to 11 fill their own tables and
            // leave dvGeneralA4 empty.
            switch (iIndex)
            {
                // Kind 1 writes a heading row for each code, one row per ledger line in the date
                // range, and a subtotal row when there was any movement.
                case 1:
                    try
                    {
                        for (int iCtr = 0; iCtr < dvBuyer.Count; iCtr++)
                        {
                            // Each AddNew moves the binding position to the new row, so iPos is
                            // re-read after every AddNew and the row is closed with EndEdit before
                            // the next one is started.
                            this.BindingContext[dvGeneralA4].AddNew();
                            iPos = this.BindingContext[dvGeneralA4].Position;
                            dvGeneralA4[iPos][StringTable.Get(291014)] = dvBuyer[iCtr]["Code"].ToString().Trim();
                            dvGeneralA4[iPos][StringTable.Get(291018)] = dvBuyer[iCtr][StringTable.Get(18436)];
                            dvGeneralA4[iPos].EndEdit();

                            // One query runs per code, so the time this takes grows with the
                            // number of codes in the range.
                            LoadGLMast(dvBuyer[iCtr]["Code"].ToString().Trim());
                            dCol1 = 0;
                            dCol2 = 0;
                            for (int iRow = 0; iRow < dvGLMast.Count; iRow++)
                            {
                                this.BindingContext[dvGeneralA4].AddNew();
                                iPos = this.BindingContext[dvGeneralA4].Position;
                                // The description is built from a fixed lead-in and two ledger
                                // fields joined by a fixed separator.
                                dvGeneralA4[iPos][StringTable.Get(291014)] = StringTable.Get(299316)
                                    + dvGLMast[iRow][StringTable.Get(61266)].ToString().Trim() + StringTable.Get(64276)
                                    + dvGLMast[iRow][StringTable.Get(42904)].ToString().Trim();
                                // A date that cannot be cast leaves the display column empty. The
                                // raw value is still copied to the date column below.
                                try
                                {
                                    dDate = (DateTime)dvGLMast[iRow][StringTable.Get(49763)];
                                    sDate = dDate.ToShortDateString();
                                }
                                catch { sDate = ""; }
                                dvGeneralA4[iPos][StringTable.Get(291064)] = sDate;
                                dvGeneralA4[iPos][StringTable.Get(40266)] = dvGLMast[iRow][StringTable.Get(49763)];
                                dvGeneralA4[iPos][StringTable.Get(291020)] = dvGLMast[iRow][StringTable.Get(61259)];
                                dvGeneralA4[iPos][StringTable.Get(291018)] = dvGLMast[iRow][StringTable.Get(61311)];

                                // A null or non-double value counts as 0 both in the row and in
                                // the subtotal.
                                try { dAmount = (double)dvGLMast[iRow][StringTable.Get(61289)]; }
                                catch { dAmount = 0; }
                                dvGeneralA4[iPos][StringTable.Get(291024)] = dAmount.ToString(StringTable.Get(18363));
                                dCol1 += dAmount;

                                try { dAmount = (double)dvGLMast[iRow][StringTable.Get(61281)]; }
                                catch { dAmount = 0; }
                                dvGeneralA4[iPos][StringTable.Get(290865)] = dAmount.ToString(StringTable.Get(18363));
                                dCol2 += dAmount;
                                dvGeneralA4[iPos].EndEdit();
                            }

                            // The subtotal line is added only when either column is non-zero, so
                            // codes with no movement show their heading line but no zero total.
                            if (dCol1 != 0 || dCol2 != 0)
                            {
                                this.BindingContext[dvGeneralA4].AddNew();
                                iPos = this.BindingContext[dvGeneralA4].Position;
                                dvGeneralA4[iPos][StringTable.Get(291018)] = StringTable.Get(647352) + FrmMain.GetWord(StringTable.Get(647339));
                                dvGeneralA4[iPos][StringTable.Get(291024)] = dCol1.ToString(StringTable.Get(18363));
                                dvGeneralA4[iPos][StringTable.Get(290865)] = dCol2.ToString(StringTable.Get(18363));
                                dvGeneralA4[iPos].EndEdit();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // An error stops the loop and shows its message, but the rows written so
                        // far stay in the table and are still printed.
                        MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    break;

                case 2:
                    {
                        // The cut-off dates count back from FrmMain.pdDate, not from dtpTo, so the
                        // date pickers do not move the aging buckets.
                        DateTime dAge1 = FrmMain.pdDate.AddDays(iBackLog1_to * -1);
                        // Example: with pdDate 30 June and day counts 14, 30 and 60, the cut-offs
                        // are 16 June, 31 May and 1 May.
                        DateTime dAge2 = FrmMain.pdDate.AddDays(iBackLog2_to * -1);
                        DateTime dAge3 = FrmMain.pdDate.AddDays(iBackLog3_to * -1);
                        dvBuyer.Sort = "Code";
                        // All open items are loaded once; each code then narrows dvTaxDetail
                        // through its filter.
                        LoadTaxData();
                        try
                        {
                            for (int iCtr = 0; iCtr < dvBuyer.Count; iCtr++)
                            {
                                string sCode = dvBuyer[iCtr]["Code"].ToString().Trim();
                                // The code is escaped by replacing the quote string before it goes
                                // into the RowFilter, so a code containing that character does not
                                // break the filter expression.
                                dvTaxDetail.RowFilter = StringTable.Get(34439) + sCode.Replace(StringTable.Get(5791), StringTable.Get(57455)) + StringTable.Get(5791);
                                // The per-item aging rows are built only for the first two radio
                                // choices; with rdbAge31 only the header line is written for each
                                // code and no amounts appear.
                                if (dvTaxDetail.Count > 0 && (rdbAge7.Checked || rdbAge14.Checked))
                                {
                                    this.BindingContext[dvGeneralA4].AddNew();
                                    iPos = this.BindingContext[dvGeneralA4].Position;
                                    dvGeneralA4[iPos][StringTable.Get(291014)] = FrmMain.GetWord("MainType") + StringTable.Get(58848) + sCode;
                                    dvGeneralA4[iPos][StringTable.Get(291020)] = dvBuyer[iCtr][StringTable.Get(18436)];
                                    dvGeneralA4[iPos].EndEdit();

                                    dCol1 = 0;
                                    dCol2 = 0;
                                    dCol3 = 0;
                                    dCol4 = 0;
                                    for (int iRow = 0; iRow < dvTaxDetail.Count; iRow++)
                                    {
                                        this.BindingContext[dvGeneralA4].AddNew();
                                        iPos = this.BindingContext[dvGeneralA4].Position;
                                        dvGeneralA4[iPos][StringTable.Get(291014)] = StringTable.Get(299316) + dvTaxDetail[iRow][StringTable.Get(63693)].ToString().Trim();
                                        try
                                        {
                                            dDate = (DateTime)dvTaxDetail[iRow][StringTable.Get(41169)];
                                            sDate = dDate.ToShortDateString();
                                        }
                                        catch { sDate = ""; }
                                        dvGeneralA4[iPos][StringTable.Get(291064)] = sDate;
                                        dvGeneralA4[iPos][StringTable.Get(40266)] = dvTaxDetail[iRow][StringTable.Get(41169)];

                                        // Items whose credit flag is null or not a bool are
                                        // treated as invoices.
                                        try { blnCredit = (bool)dvTaxDetail[iRow][StringTable.Get(63697)]; }
                                        catch { blnCredit = false; }

                                        // Buckets run newest to oldest and each item lands in
                                        // exactly one: on or after dAge1 goes to the first column,
                                        // then dAge2, then dAge3. Example: with pdDate 30 June and
                                        // cut-offs 14, 30 and 60, an item dated 20 June falls in
                                        // the first column because 20 June is on or after 16 June.
                                        if (dDate >= dAge1)
                                        {
                                            dAmount = GetAgeAmount(dvTaxDetail[iRow], blnCredit);
                                            dvGeneralA4[iPos][StringTable.Get(291024)] = dAmount.ToString(StringTable.Get(18363));
                                            dCol1 += dAmount;
                                        }
                                        else if (dDate >= dAge2)
                                        {
                                            dAmount = GetAgeAmount(dvTaxDetail[iRow], blnCredit);
                                            dvGeneralA4[iPos][StringTable.Get(290865)] = dAmount.ToString(StringTable.Get(18363));
                                            dCol2 += dAmount;
                                        }
                                        else if (dDate >= dAge3)
                                        {
                                            dAmount = GetAgeAmount(dvTaxDetail[iRow], blnCredit);
                                            dvGeneralA4[iPos][StringTable.Get(290855)] = dAmount.ToString(StringTable.Get(18363));
                                            dCol3 += dAmount;
                                        }
                                        else if (dAge3.ToShortDateString() != DateTime.Now.ToShortDateString() && dDate < dAge3)
                                        {
                                            dAmount = GetAgeAmount(dvTaxDetail[iRow], blnCredit);
                                            dvGeneralA4[iPos][StringTable.Get(290861)] = dAmount.ToString(StringTable.Get(18363));
                                            dCol4 += dAmount;
                                        }
                                        dvGeneralA4[iPos].EndEdit();
                                    }

                                    // The total row covers all four columns. A code whose items
                                    // add up to exactly 0 gets its heading and item rows but no
                                    // total.
                                    dTotal = dCol1 + dCol2 + dCol3 + dCol4;
                                    if (dTotal != 0)
                                    {
                                        this.BindingContext[dvGeneralA4].AddNew();
                                        iPos = this.BindingContext[dvGeneralA4].Position;
                                        dvGeneralA4[iPos][StringTable.Get(291020)] = StringTable.Get(647352) + FrmMain.GetWord(StringTable.Get(647339));
                                        dvGeneralA4[iPos][StringTable.Get(291024)] = dCol1.ToString(StringTable.Get(18363));
                                        dvGeneralA4[iPos][StringTable.Get(290865)] = dCol2.ToString(StringTable.Get(18363));
                                        dvGeneralA4[iPos][StringTable.Get(290855)] = dCol3.ToString(StringTable.Get(18363));
                                        dvGeneralA4[iPos][StringTable.Get(290861)] = dCol4.ToString(StringTable.Get(18363));
                                        dvGeneralA4[iPos][StringTable.Get(290859)] = dTotal.ToString(StringTable.Get(18363));
                                        dvGeneralA4[iPos].EndEdit();
                                    }
                                }
                                else if (rdbAge31.Checked)
                                {
                                    this.BindingContext[dvGeneralA4].AddNew();
                                    iPos = this.BindingContext[dvGeneralA4].Position;
                                    dvGeneralA4[iPos][StringTable.Get(291014)] = FrmMain.GetWord("MainType") + StringTable.Get(58848) + sCode;
                                    dvGeneralA4[iPos][StringTable.Get(291020)] = dvBuyer[iCtr][StringTable.Get(18436)];
                                    dvGeneralA4[iPos].EndEdit();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }
                        break;
                    }

                case 3:
                    // Loads the items in the date range, whichever date the pickers show.
                    LoadTaxDataByDate();
                    dvBuyer.Sort = "Code";
                    // The buyer filter is removed so that Find below can name any code, not only
                    // those in the range.
                    dvBuyer.RowFilter = "";
                    // The range filter is applied to the items themselves, with a different prefix
                    // and suffix when the historical box is checked.
                    if (checkBox1.Checked)
                        dvTaxData.RowFilter = RangeFilter(StringTable.Get(647341), StringTable.Get(648018));
                    else
                        dvTaxData.RowFilter = RangeFilter(StringTable.Get(647398), StringTable.Get(5791));
                    dvTaxData.Sort = StringTable.Get(53548);
                    try
                    {
                        for (int iCtr = 0; iCtr < dvTaxData.Count; iCtr++)
                        {
                            this.BindingContext[dvGeneralA4].AddNew();
                            iPos = this.BindingContext[dvGeneralA4].Position;
                            // The amounts are reset for each row. If a cast inside the try fails,
                            // the columns after it stay 0.
                            dCol1 = 0;
                            dCol2 = 0;
                            dCol3 = 0;
                            try
                            {
                                dDate = (DateTime)dvTaxData[iCtr][StringTable.Get(41169)];
                                sDate = dDate.ToShortDateString();
                            }
                            catch { sDate = ""; }
                            dvGeneralA4[iPos][StringTable.Get(291014)] = sDate;
                            dvGeneralA4[iPos][StringTable.Get(40266)] = dvTaxData[iCtr][StringTable.Get(41169)];
                            dvGeneralA4[iPos][StringTable.Get(291064)] = dvTaxData[iCtr][StringTable.Get(63693)];
                            dvGeneralA4[iPos][StringTable.Get(291020)] = dvTaxData[iCtr][StringTable.Get(53548)];
                            dvGeneralA4[iPos][StringTable.Get(36886)] = dvTaxData[iCtr][StringTable.Get(36886)];

                            // Credit rows flip the first and third amounts but not the second, so
                            // the net dCol4 = dCol1 + dCol2 - dCol3 is the same formula for both
                            // kinds. Example: a credit with 100, 10 and 5 gives -100 + 10 - (-5) =
                            // -85.
                            try { blnCredit = (bool)dvTaxData[iCtr][StringTable.Get(63697)]; }
                            catch { blnCredit = false; }
                            if (blnCredit)
                            {
                                try
                                {
                                    dCol1 = (double)dvTaxData[iCtr][StringTable.Get(18336)] * -1;
                                    dCol2 = (double)dvTaxData[iCtr][StringTable.Get(17172)];
                                    dCol3 = (double)dvTaxData[iCtr][StringTable.Get(57328)] * -1;
                                }
                                catch { }
                            }
                            else
                            {
                                try
                                {
                                    dCol1 = (double)dvTaxData[iCtr][StringTable.Get(18336)];
                                    dCol2 = (double)dvTaxData[iCtr][StringTable.Get(17172)];
                                    dCol3 = (double)dvTaxData[iCtr][StringTable.Get(57328)];
                                }
                                catch { }
                            }
                            dCol4 = dCol1 + dCol2 - dCol3;

                            try
                            {
                                // Find needs dvBuyer sorted by Code, which is set just above; when
                                // the code is not found, Find returns -1, the indexer throws, and
                                // the catch writes the placeholder name.
                                dvGeneralA4[iPos][StringTable.Get(291018)] = dvBuyer[dvBuyer.Find(dvTaxData[iCtr]["Code"])][StringTable.Get(18436)].ToString().Trim();
                            }
                            catch
                            {
                                dvGeneralA4[iPos][StringTable.Get(291018)] = sNoName;
                            }
                            dvGeneralA4[iPos][StringTable.Get(291024)] = dCol1.ToString(StringTable.Get(18363));
                            dvGeneralA4[iPos][StringTable.Get(290865)] = dCol2.ToString(StringTable.Get(18363));
                            dvGeneralA4[iPos][StringTable.Get(290855)] = dCol3.ToString(StringTable.Get(18363));
                            dvGeneralA4[iPos][StringTable.Get(290861)] = dCol4.ToString(StringTable.Get(18363));
                            dvGeneralA4[iPos].EndEdit();
                        }
                    }
                    catch { }
                    break;

                case 4:
                    // Loads sales or purchase detail lines for both the code range and the date
                    // range, depending on the mode.
                    LoadInvoiceDetail();
                    dvBuyer.Sort = "Code";
                    // Filter removed so the name lookup below can find any code.
                    dvBuyer.RowFilter = "";
                    if (blnAR)
                    {
                        dvSalesDetail.Sort = StringTable.Get(4542);
                        try
                        {
                            for (int iCtr = 0; iCtr < dvSalesDetail.Count; iCtr++)
                            {
                                this.BindingContext[dvGeneralA4].AddNew();
                                iPos = this.BindingContext[dvGeneralA4].Position;
                                dCol1 = 0;
                                dCol2 = 0;
                                dCol3 = 0;
                                dCol4 = 0;
                                try
                                {
                                    dDate = (DateTime)dvSalesDetail[iCtr][StringTable.Get(18471)];
                                    sDate = dDate.ToShortDateString();
                                }
                                catch { sDate = ""; }
                                dvGeneralA4[iPos][StringTable.Get(291014)] = sDate;
                                dvGeneralA4[iPos][StringTable.Get(40266)] = dvSalesDetail[iCtr][StringTable.Get(18471)];
                                dvGeneralA4[iPos][StringTable.Get(291064)] = dvSalesDetail[iCtr][StringTable.Get(53548)];
                                dvGeneralA4[iPos][StringTable.Get(291020)] = dvSalesDetail[iCtr][StringTable.Get(4542)];
                                dvGeneralA4[iPos][StringTable.Get(291018)] = dvSalesDetail[iCtr]["Description"];
                                dvGeneralA4[iPos][StringTable.Get(36886)] = dvSalesDetail[iCtr][StringTable.Get(36886)];
                                try
                                {
                                    // Writes the buyer's name into an extra column. When the code
                                    // is not found, the empty catch leaves that column blank.
                                    dvGeneralA4[iPos][StringTable.Get(290859)] = dvBuyer[dvBuyer.Find(dvSalesDetail[iCtr][StringTable.Get(18393)])][StringTable.Get(18436)].ToString().Trim();
                                }
                                catch { }

                                // Rows whose type column equals this StringTable value are negated
                                // in three of the four amounts, like credit notes.
                                if (dvSalesDetail[iCtr][StringTable.Get(53559)].ToString().Trim() == StringTable.Get(318905))
                                {
                                    try
                                    {
                                        dCol1 = (double)dvSalesDetail[iCtr][StringTable.Get(16602)] * -1;
                                        dCol2 = (double)dvSalesDetail[iCtr][StringTable.Get(18361)];
                                        dCol3 = (double)dvSalesDetail[iCtr][StringTable.Get(16555)] * -1;
                                        dCol4 = (double)dvSalesDetail[iCtr][StringTable.Get(18336)] * -1;
                                    }
                                    catch { }
                                }
                                else
                                {
                                    try
                                    {
                                        dCol1 = (double)dvSalesDetail[iCtr][StringTable.Get(16602)];
                                        dCol2 = (double)dvSalesDetail[iCtr][StringTable.Get(18361)];
                                        dCol3 = (double)dvSalesDetail[iCtr][StringTable.Get(16555)];
                                        dCol4 = (double)dvSalesDetail[iCtr][StringTable.Get(18336)];
                                    }
                                    catch { }
                                }
                                // The fourth column is turned into a value net of the third, after
                                // any sign flip. Example: 110 and 10 become 100, or -100 for a
                                // credit.
                                dCol4 -= dCol3;

                                // The first amount uses FrmMain.pszNumberF, while the others use
                                // the fixed StringTable format.
                                dvGeneralA4[iPos][StringTable.Get(291024)] = dCol1.ToString(FrmMain.pszNumberF);
                                // The document type code is shown as its description from the
                                // DOCTYPE list.
                                dvGeneralA4[iPos][StringTable.Get(291033)] = FrmMain.GetDescription(dvSalesDetail[iCtr][StringTable.Get(18387)].ToString().Trim(), alTranType);
                                dvGeneralA4[iPos][StringTable.Get(290865)] = dCol2.ToString(StringTable.Get(18363));
                                dvGeneralA4[iPos][StringTable.Get(290855)] = dCol3.ToString(StringTable.Get(18363));
                                dvGeneralA4[iPos][StringTable.Get(290861)] = dCol4.ToString(StringTable.Get(18363));
                                dvGeneralA4[iPos][StringTable.Get(299304)] = dvSalesDetail[iCtr][StringTable.Get(16512)].ToString();
                                dvGeneralA4[iPos].EndEdit();
                            }
                        }
                        catch { }
                    }
                    else
                    {
                        // The purchase branch follows the sales branch but reads the purchase
                        // columns and fills two extra columns at the end.
                        dvPurchaseDetail.Sort = StringTable.Get(4542);
                        try
                        {
                            for (int iCtr = 0; iCtr < dvPurchaseDetail.Count; iCtr++)
                            {
                                this.BindingContext[dvGeneralA4].AddNew();
                                iPos = this.BindingContext[dvGeneralA4].Position;
                                dCol1 = 0;
                                dCol2 = 0;
                                dCol3 = 0;
                                dCol4 = 0;
                                try
                                {
                                    dDate = (DateTime)dvPurchaseDetail[iCtr][StringTable.Get(98009)];
                                    sDate = dDate.ToShortDateString();
                                }
                                catch { sDate = ""; }
                                dvGeneralA4[iPos][StringTable.Get(291014)] = sDate;
                                dvGeneralA4[iPos][StringTable.Get(40266)] = dvPurchaseDetail[iCtr][StringTable.Get(98009)];
                                dvGeneralA4[iPos][StringTable.Get(291064)] = dvPurchaseDetail[iCtr][StringTable.Get(40268)];
                                dvGeneralA4[iPos][StringTable.Get(291020)] = dvPurchaseDetail[iCtr][StringTable.Get(4542)];
                                dvGeneralA4[iPos][StringTable.Get(291018)] = dvPurchaseDetail[iCtr]["Description"];
                                try
                                {
                                    dvGeneralA4[iPos][StringTable.Get(290859)] = dvBuyer[dvBuyer.Find(dvPurchaseDetail[iCtr][StringTable.Get(18393)])][StringTable.Get(18436)].ToString().Trim();
                                }
                                catch { }

                                if (dvPurchaseDetail[iCtr][StringTable.Get(93552)].ToString().Trim() == StringTable.Get(318905))
                                {
                                    try
                                    {
                                        dCol1 = (double)dvPurchaseDetail[iCtr][StringTable.Get(16602)] * -1;
                                        dCol2 = (double)dvPurchaseDetail[iCtr][StringTable.Get(18361)];
                                        dCol3 = (double)dvPurchaseDetail[iCtr][StringTable.Get(16555)] * -1;
                                        dCol4 = (double)dvPurchaseDetail[iCtr][StringTable.Get(18336)] * -1;
                                    }
                                    catch { }
                                }
                                else
                                {
                                    try
                                    {
                                        dCol1 = (double)dvPurchaseDetail[iCtr][StringTable.Get(16602)];
                                        dCol2 = (double)dvPurchaseDetail[iCtr][StringTable.Get(18361)];
                                        dCol3 = (double)dvPurchaseDetail[iCtr][StringTable.Get(16555)];
                                        dCol4 = (double)dvPurchaseDetail[iCtr][StringTable.Get(18336)];
                                    }
                                    catch { }
                                }
                                dCol4 -= dCol3;

                                dvGeneralA4[iPos][StringTable.Get(291024)] = dCol1.ToString(FrmMain.pszNumberF);
                                dvGeneralA4[iPos][StringTable.Get(291033)] = FrmMain.GetDescription(dvPurchaseDetail[iCtr][StringTable.Get(18387)].ToString().Trim(), alTranType);
                                dvGeneralA4[iPos][StringTable.Get(290865)] = dCol2.ToString(StringTable.Get(18363));
                                dvGeneralA4[iPos][StringTable.Get(290855)] = dCol3.ToString(StringTable.Get(18363));
                                dvGeneralA4[iPos][StringTable.Get(290861)] = dCol4.ToString(StringTable.Get(18363));
                                dvGeneralA4[iPos][StringTable.Get(299304)] = dvPurchaseDetail[iCtr][StringTable.Get(16512)].ToString();
                                dvGeneralA4[iPos][StringTable.Get(349644)] = dvPurchaseDetail[iCtr][StringTable.Get(49854)];
                                dvGeneralA4[iPos][StringTable.Get(36886)] = dvPurchaseDetail[iCtr][StringTable.Get(36886)];
                                dvGeneralA4[iPos].EndEdit();
                            }
                        }
                        catch { }
                    }
                    break;

                case 5:
                    // Balances are worked out first on the unfiltered view, then the radio choice
                    // picks the suffix of the range filter on the buyers.
                    CalculateBalances();
                    if (rdbAge7.Checked)
                        dvBuyerByName.RowFilter = RangeFilter(StringTable.Get(647398), StringTable.Get(5791));
                    else if (rdbAge14.Checked)
                        dvBuyerByName.RowFilter = RangeFilter(StringTable.Get(647398), StringTable.Get(648056));
                    else if (rdbAge31.Checked)
                        dvBuyerByName.RowFilter = RangeFilter(StringTable.Get(647398), StringTable.Get(648040));
                    try
                    {
                        dvBuyerByName.Sort = "Code";
                        for (int iCtr = 0; iCtr < dvBuyerByName.Count; iCtr++)
                        {
                            this.BindingContext[dvGeneralA4].AddNew();
                            iPos = this.BindingContext[dvGeneralA4].Position;
                            dvGeneralA4[iPos][StringTable.Get(291014)] = dvBuyerByName[iCtr]["Code"].ToString().Trim();
                            dvGeneralA4[iPos][StringTable.Get(291064)] = dvBuyerByName[iCtr][StringTable.Get(18436)];
                            // A balance that is null or not a double prints as 0.
                            try { dAmount = (double)dvBuyerByName[iCtr][StringTable.Get(336565)]; }
                            catch { dAmount = 0; }
                            dvGeneralA4[iPos][StringTable.Get(291020)] = dAmount.ToString(StringTable.Get(18363));
                            dvGeneralA4[iPos].EndEdit();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    break;

                // Kind 6 lists the customers in the filtered range with their address fields
                // joined by a fixed separator.
                case 6:
                    try
                    {
                        for (int iCtr = 0; iCtr < dvCustomerByName.Count; iCtr++)
                        {
                            this.BindingContext[dvGeneralA4].AddNew();
                            iPos = this.BindingContext[dvGeneralA4].Position;
                            dvGeneralA4[iPos][StringTable.Get(291014)] = dvCustomerByName[iCtr][StringTable.Get(64258)];
                            dvGeneralA4[iPos][StringTable.Get(291064)] = dvCustomerByName[iCtr][StringTable.Get(64318)];
                            string sAddress = dvCustomerByName[iCtr][StringTable.Get(64290)].ToString() + StringTable.Get(64276)
                                + dvCustomerByName[iCtr][StringTable.Get(64292)].ToString() + StringTable.Get(64276)
                                + dvCustomerByName[iCtr][StringTable.Get(64464)].ToString();
                            // When the first optional field has a value, the address and the next
                            // field move one column to the right to make room for it.
                            if (!string.IsNullOrEmpty(dvCustomerByName[iCtr][StringTable.Get(64308)].ToString()))
                            {
                                dvGeneralA4[iPos][StringTable.Get(291020)] = dvCustomerByName[iCtr][StringTable.Get(64308)];
                                dvGeneralA4[iPos][StringTable.Get(291018)] = sAddress;
                                dvGeneralA4[iPos][StringTable.Get(291024)] = dvCustomerByName[iCtr][StringTable.Get(110249)];
                            }
                            else
                            {
                                dvGeneralA4[iPos][StringTable.Get(291020)] = sAddress;
                                dvGeneralA4[iPos][StringTable.Get(291018)] = dvCustomerByName[iCtr][StringTable.Get(110249)];
                            }
                            dvGeneralA4[iPos][StringTable.Get(290865)] = dvCustomerByName[iCtr][StringTable.Get(64452)];
                            dvGeneralA4[iPos][StringTable.Get(290855)] = dvCustomerByName[iCtr][StringTable.Get(59175)];
                            dvGeneralA4[iPos].EndEdit();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    break;

                case 7:
                    // Rows go straight into dvOutstanding, and the radio choice only changes the
                    // filter suffix on the result.
                    LoadOutstanding();
                    if (rdbAge7.Checked)
                        dvOutstanding.RowFilter = RangeFilter(StringTable.Get(647398), StringTable.Get(5791));
                    else if (rdbAge14.Checked)
                        dvOutstanding.RowFilter = RangeFilter(StringTable.Get(647398), StringTable.Get(647960));
                    else if (rdbAge31.Checked)
                        dvOutstanding.RowFilter = RangeFilter(StringTable.Get(647398), StringTable.Get(647938));
                    break;
                // Kinds 8 to 11 each build their own result tables, which ViewReport then binds.
                case 8:
                    LoadAgingCurrency();
                    break;
                case 9:
                    LoadAgingCurrencyR(StringTable.Get(656871), StringTable.Get(656906), cmsSales113);
                    break;
                case 10:
                    LoadAgingCurrencyR(StringTable.Get(655706), StringTable.Get(655848), cmsSales112);
                    break;
                case 11:
                    LoadBankDetailR();
                    break;
            }
            FrmMain.toolStripProgressBar1.Value = 80;
        }

        /// <summary>
        /// Replaces the ledger table with the rows for one code. The two type parameters take
        /// receivable or payable values depending on the mode.
        /// </summary>
        private void LoadGLMast(string sCode)
        {
            try { qrCommon.GLMast.Clear(); }
            catch { }

            // Going through ToShortDateString removes the time of day; dTo is pushed one day later
            // so rows on the last chosen day still fall before the upper bound.
            DateTime dFrom = DateTime.Parse(dtpFrom.Value.ToShortDateString());
            DateTime dTo = DateTime.Parse(dtpTo.Value.ToShortDateString()).AddDays(1);

            // ToShortDateString strips the time, and the upper bound moves to the start of the
            // next day, so the last chosen day is included.
            cmsSales12.Parameters[StringTable.Get(17551)].Value = dFrom;
            cmsSales12.Parameters[StringTable.Get(17541)].Value = dTo;
            cmsSales12.Parameters["Code"].Value = sCode;
            if (blnAR)
            {
                cmsSales12.Parameters[StringTable.Get(647283)].Value = StringTable.Get(29791);
                cmsSales12.Parameters[StringTable.Get(647273)].Value = StringTable.Get(34870);
            }
            else
            {
                cmsSales12.Parameters[StringTable.Get(647283)].Value = StringTable.Get(96524);
                cmsSales12.Parameters[StringTable.Get(647273)].Value = StringTable.Get(30124);
            }

            if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
                FrmMain.ConnectionDb.Open();
            // A failed query leaves the table empty, so that code prints only its heading row.
            try { qrCommon.GLMast.Load(cmsSales12.ExecuteReader()); }
            catch { }
            // The connection is closed after each code and reopened for the next one.
            FrmMain.ConnectionDb.Close();
        }

        private void LoadTaxData()
        {
            if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
                FrmMain.ConnectionDb.Open();

            try { qrAccount.TaxData.Clear(); }
            catch { }

            // Two queries load into the same table, so the second query's rows join the first's
            // (merged on the key if the table has one). The middle pieces select receivable or
            // payable rows.
            if (blnAR)
            {
                cmsSales11.CommandText = StringTable.Get(647988) + FrmMain.pszFalse + StringTable.Get(305851) + FrmMain.pszFalse + StringTable.Get(305832);
                try { qrAccount.TaxData.Load(cmsSales11.ExecuteReader()); }
                catch { }
                cmsSales11.CommandText = StringTable.Get(647768) + FrmMain.pszFalse + StringTable.Get(531000) + FrmMain.pszFalse
                    + StringTable.Get(647916) + FrmMain.pszFalse + StringTable.Get(647865);
                try { qrAccount.TaxData.Load(cmsSales11.ExecuteReader()); }
                catch { }
            }
            else
            {
                cmsSales11.CommandText = StringTable.Get(647988) + FrmMain.pszFalse + StringTable.Get(92810) + FrmMain.pszFalse + StringTable.Get(305832);
                try { qrAccount.TaxData.Load(cmsSales11.ExecuteReader()); }
                catch { }
                cmsSales11.CommandText = StringTable.Get(647768) + FrmMain.pszFalse + StringTable.Get(531000) + FrmMain.pszFalse
                    + StringTable.Get(647855) + FrmMain.pszFalse + StringTable.Get(647865);
                try { qrAccount.TaxData.Load(cmsSales11.ExecuteReader()); }
                catch { }
            }
            FrmMain.ConnectionDb.Close();
        }

        private void LoadTaxDataByDate()
        {
            if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
                FrmMain.ConnectionDb.Open();

            DateTime dFrom = DateTime.Parse(dtpFrom.Value.ToShortDateString());
            DateTime dTo = DateTime.Parse(dtpTo.Value.ToShortDateString()).AddDays(1);

            try { qrAccount.TaxData.Clear(); }
            catch { }

            // The receivable or payable command prepared in prepareCommand; only the two dates
            // change between runs.
            System.Data.Common.DbCommand cmsTax = blnAR ? cmsSales13 : cmsSales14;
            cmsTax.Parameters[StringTable.Get(17551)].Value = dFrom;
            cmsTax.Parameters[StringTable.Get(17541)].Value = dTo;
            try { qrAccount.TaxData.Load(cmsTax.ExecuteReader()); }
            catch { }

            FrmMain.ConnectionDb.Close();
        }

        private void LoadInvoiceDetail()
        {
            if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
                FrmMain.ConnectionDb.Open();

            DateTime dFrom = DateTime.Parse(dtpFrom.Value.ToShortDateString());
            DateTime dTo = DateTime.Parse(dtpTo.Value.ToShortDateString()).AddDays(1);
            // The code bounds are taken from the text boxes as typed, not from the combos.
            string sFrom = txtFrom.Text;
            string sTo = txtTo.Text;

            // Only the table for the current mode is cleared and reloaded; the other one keeps
            // whatever it held.
            if (blnAR)
            {
                try { qrInventory.SalesDetail.Clear(); }
                catch { }
                cmsSales15.Parameters[StringTable.Get(352202)].Value = sFrom;
                cmsSales15.Parameters[StringTable.Get(352198)].Value = sTo;
                cmsSales15.Parameters[StringTable.Get(17551)].Value = dFrom;
                cmsSales15.Parameters[StringTable.Get(17541)].Value = dTo;
                try { qrInventory.SalesDetail.Load(cmsSales15.ExecuteReader()); }
                catch { }
            }
            else
            {
                try { qrInventory.PurchaseDetail.Clear(); }
                catch { }
                cmsSales16.Parameters[StringTable.Get(352202)].Value = sFrom;
                cmsSales16.Parameters[StringTable.Get(352198)].Value = sTo;
                cmsSales16.Parameters[StringTable.Get(17551)].Value = dFrom;
                cmsSales16.Parameters[StringTable.Get(17541)].Value = dTo;
                try { qrInventory.PurchaseDetail.Load(cmsSales16.ExecuteReader()); }
                catch { }
            }
            FrmMain.ConnectionDb.Close();
        }

		/// <summary>
		/// Enables the inputs that matter for the selected report kind. Kinds not listed (8, 9, 10
		/// and any unknown tag) only disable the aging box and leave the other controls as they
		/// were.
		/// </summary>
		private void cmublMainType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            if (iLoad == false)
                return;

            // A layout is built here only to read its tag; ViewReport builds its own copy later.
            rpt = new RepAccount();
            gpPurpose.CreateReport(rpt, int.Parse(cmublMainType.SelectedValue.ToString()));
            int iReport = GetReportIndex(rpt.Tag.ToString());

            groupBox2.Enabled = false;
            switch (iReport)
            {
                case 0:
                case 6:
                    dtpFrom.Enabled = false;
                    dtpTo.Enabled = false;
                    cmublReport.Enabled = true;
                    cmublSubReport.Enabled = true;
                    groupBox2.Enabled = false;
                    break;
                case 2:
                    dtpFrom.Enabled = false;
                    dtpTo.Enabled = false;
                    cmublReport.Enabled = true;
                    cmublSubReport.Enabled = true;
                    groupBox2.Enabled = true;
                    // The currency option is turned off in every case that enables the aging box,
                    // so only the three age ranges can be picked there.
                    rdbCurrency.Enabled = false;
                    break;
                case 1:
                case 3:
                case 4:
                case 11:
                    // Kind 3 shows and checks the historical box. Nothing here hides it again, so
                    // it stays visible and checked for kinds chosen later.
                    if (iReport == 3)
                    {
                        checkBox1.Visible = true;
                        checkBox1.Checked = true;
                    }
                    dtpFrom.Enabled = true;
                    dtpTo.Enabled = true;
                    cmublReport.Enabled = true;
                    cmublSubReport.Enabled = true;
                    groupBox2.Enabled = false;
                    break;
                case 5:
                case 7:
                    dtpFrom.Enabled = true;
                    dtpTo.Enabled = true;
                    cmublReport.Enabled = true;
                    cmublSubReport.Enabled = true;
                    groupBox2.Enabled = true;
                    rdbCurrency.Enabled = false;
                    break;
            }
		}

        /// <summary>
        /// Runs one scalar query per buyer code and stores each result in the buyer view. Database
        /// kind 4 has its own pair of query texts.
        /// </summary>
        private void CalculateBalances()
        {
            dvBuyerByName.RowFilter = "";
            // A new command is built on each call, so its parameters are added fresh and in marker
            // order: code, then the two dates.
            OdbcCommand cmsBalance = new OdbcCommand();
            cmsBalance.Connection = FrmMain.ConnectionStd;

            if (FrmMain.piDatabase == 4)
            {
                if (blnAR)
                    cmsBalance.CommandText = StringTable.Get(650617);
                else
                    cmsBalance.CommandText = StringTable.Get(650740);
            }
            else
            {
                if (blnAR)
                    cmsBalance.CommandText = StringTable.Get(650336);
                else
                    cmsBalance.CommandText = StringTable.Get(650393);
            }
            cmsBalance.Parameters.Add("Code", OdbcType.NVarChar, 20);
            cmsBalance.Parameters.Add(StringTable.Get(17551), OdbcType.DateTime, 0);
            cmsBalance.Parameters.Add(StringTable.Get(17541), OdbcType.DateTime, 0);

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            double dBalance = 0;
            // Balances always start at datStart, the accounting-period start read at load,
            // whatever dtpFrom currently shows.
            cmsBalance.Parameters[StringTable.Get(17551)].Value = DateTime.Parse(datStart.ToShortDateString());
            // The upper bound is the day after dtpTo, with the time removed.
            cmsBalance.Parameters[StringTable.Get(17541)].Value = DateTime.Parse(dtpTo.Value.AddDays(1).ToShortDateString());
            // The filter was cleared at the top, so every code gets a balance. Report kind 5
            // applies the range filter only afterwards.
            for (int i = 0; i < dvBuyerByName.Count; i++)
            {
                dBalance = 0;
                cmsBalance.Parameters["Code"].Value = dvBuyerByName[i]["Code"];
                // An empty or null scalar makes the parse throw, so that code is stored with a
                // balance of 0.
                try { dBalance = double.Parse(cmsBalance.ExecuteScalar().ToString()); }
                catch { }
                dvBuyerByName[i][StringTable.Get(336565)] = dBalance;
                dvBuyerByName[i].EndEdit();
            }
            FrmMain.ConnectionStd.Close();
        }

		/// <summary>
		/// Copies the chosen code into the lower bound. A cleared selection (-1) leaves the text
		/// unchanged.
		/// </summary>
		private void cmublReport_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            if (cmublReport.SelectedIndex != -1)
                txtFrom.Text = cmublReport.SelectedValue.ToString();
		}

        /// <summary>
        /// Same as the lower bound, for the upper code.
        /// </summary>
        private void cmublSubReport_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cmublSubReport.SelectedIndex != -1)
                txtTo.Text = cmublSubReport.SelectedValue.ToString();
        }

        /// <summary>
        /// Builds the outstanding list in stages: first open totals per code, then items, then
        /// credits (negated); then each row is reduced by what has been settled, bank amounts are
        /// spread by reference, and finally names are filled in.
        /// </summary>
        private void LoadOutstanding()
        {
            dvOutstanding.RowFilter = "";
            bool blnNoDate = false;
            DateTime dDate = DateTime.Now;
            // Parsing the long date string removes the time, and the bound moves to the next day.
            DateTime dTo = DateTime.Parse(dtpTo.Value.ToLongDateString()).AddDays(1);

            try { qrBank.Outstanding.Clear(); }
            catch { }

            double dAmount = 0;
            double dPaid = 0;
            double dTotal = 0;

            // The item command starts with the credit flag false; the credit pass later reruns it
            // with true. Both of its date parameters get the same bound.
            cmsSales105.Parameters[StringTable.Get(63697)].Value = false;
            cmsSales105.Parameters[StringTable.Get(300978)].Value = dTo;
            cmsSales105.Parameters[StringTable.Get(300966)].Value = dTo;
            cmsSales110.Parameters[StringTable.Get(49763)].Value = dTo;
            cmsSales108.Parameters[StringTable.Get(17541)].Value = dTo;

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            // First pass: one row per code. The amount already paid comes from a separate scalar
            // query per code.
            dtReader = cmsSales107.ExecuteReader();
            int iPos = -1;
            while (dtReader.Read())
            {
                cmsSales108.Parameters["Code"].Value = dtReader["Code"];
                try { dPaid = double.Parse(cmsSales108.ExecuteScalar().ToString()); }
                catch { dPaid = 0; }
                try { dTotal = double.Parse(dtReader[StringTable.Get(18336)].ToString()); }
                catch { dTotal = 0; }

                // Only rows not yet fully paid are kept; the negated test also keeps a row when
                // either value parsed as NaN.
                if (!(dPaid >= dTotal))
                {
                    this.BindingContext[dvOutstanding].AddNew();
                    iPos = this.BindingContext[dvOutstanding].Position;
                    // These rows get a fixed reference text from StringTable and their own kind
                    // marker in the last column.
                    dvOutstanding[iPos][StringTable.Get(18092)] = StringTable.Get(651031);
                    dvOutstanding[iPos][StringTable.Get(63693)] = dtReader["Description"];
                    dvOutstanding[iPos]["Code"] = dtReader["Code"];
                    dvOutstanding[iPos][StringTable.Get(16761)] = dtReader[StringTable.Get(16761)];
                    try { dAmount = double.Parse(dtReader[StringTable.Get(36619)].ToString()); }
                    catch { dAmount = 0; }
                    // The balance and the working balance both start as amount less paid.
                    dvOutstanding[iPos][StringTable.Get(51048)] = dAmount - dPaid;
                    dvOutstanding[iPos][StringTable.Get(17584)] = dAmount - dPaid;
                    dvOutstanding[iPos][StringTable.Get(36619)] = dAmount;
                    dvOutstanding[iPos][StringTable.Get(18336)] = dTotal;
                    dvOutstanding[iPos][StringTable.Get(33350)] = dPaid;
                    dvOutstanding[iPos][StringTable.Get(651019)] = StringTable.Get(307895);
                    dvOutstanding[iPos].EndEdit();
                }
            }
            dtReader.Close();

            dtReader = cmsSales105.ExecuteReader();
            while (dtReader.Read())
            {
                this.BindingContext[dvOutstanding].AddNew();
                iPos = this.BindingContext[dvOutstanding].Position;
                // Reset for each row, so a missing date leaves that row's date column empty
                // instead of reusing the previous date.
                blnNoDate = false;
                dvOutstanding[iPos][StringTable.Get(18092)] = dtReader[StringTable.Get(53548)];
                dvOutstanding[iPos]["Code"] = dtReader["Code"];
                dvOutstanding[iPos][StringTable.Get(16761)] = dtReader[StringTable.Get(16761)];
                dvOutstanding[iPos][StringTable.Get(36886)] = dtReader[StringTable.Get(36886)];
                try { dDate = (DateTime)dtReader[StringTable.Get(41169)]; }
                catch { blnNoDate = true; }
                dvOutstanding[iPos][StringTable.Get(63693)] = dtReader[StringTable.Get(63693)];
                if (!blnNoDate)
                    dvOutstanding[iPos][StringTable.Get(113985)] = dDate;
                try { dAmount = double.Parse(dtReader[StringTable.Get(36619)].ToString()); }
                catch { dAmount = 0; }
                try { dTotal = double.Parse(dtReader[StringTable.Get(18336)].ToString()); }
                catch { dTotal = 0; }
                dvOutstanding[iPos][StringTable.Get(51048)] = dTotal;
                dvOutstanding[iPos][StringTable.Get(17584)] = dTotal;
                dvOutstanding[iPos][StringTable.Get(36619)] = dAmount;
                dvOutstanding[iPos][StringTable.Get(18336)] = dTotal;
                // Items start with nothing paid; the settlement step below fills that in.
                dvOutstanding[iPos][StringTable.Get(33350)] = 0;
                // Rate is total divided by amount; an amount of 0 gives infinity or NaN in this
                // double division, not an exception.
                dvOutstanding[iPos][StringTable.Get(16723)] = dTotal / dAmount;
                dvOutstanding[iPos][StringTable.Get(651019)] = StringTable.Get(651011);
                dvOutstanding[iPos].EndEdit();
            }
            dtReader.Close();

            cmsSales105.Parameters[StringTable.Get(63697)].Value = true;
            dtReader = cmsSales105.ExecuteReader();
            while (dtReader.Read())
            {
                this.BindingContext[dvOutstanding].AddNew();
                iPos = this.BindingContext[dvOutstanding].Position;
                blnNoDate = false;
                dvOutstanding[iPos][StringTable.Get(18092)] = dtReader[StringTable.Get(53548)];
                dvOutstanding[iPos]["Code"] = dtReader["Code"];
                dvOutstanding[iPos][StringTable.Get(16761)] = dtReader[StringTable.Get(16761)];
                dvOutstanding[iPos][StringTable.Get(36886)] = dtReader[StringTable.Get(36886)];
                try { dDate = (DateTime)dtReader[StringTable.Get(41169)]; }
                catch { blnNoDate = true; }
                dvOutstanding[iPos][StringTable.Get(63693)] = dtReader[StringTable.Get(63693)];
                if (!blnNoDate)
                    dvOutstanding[iPos][StringTable.Get(113985)] = dDate;
                try { dAmount = double.Parse(dtReader[StringTable.Get(36619)].ToString()); }
                catch { dAmount = 0; }
                try { dTotal = double.Parse(dtReader[StringTable.Get(18336)].ToString()); }
                catch { dTotal = 0; }
                // The second pass reruns the same command with the credit parameter set to true
                // and stores its amounts negated, so credits reduce the outstanding sums.
                dvOutstanding[iPos][StringTable.Get(51048)] = dTotal * -1;
                dvOutstanding[iPos][StringTable.Get(17584)] = dTotal * -1;
                dvOutstanding[iPos][StringTable.Get(36619)] = dAmount * -1;
                dvOutstanding[iPos][StringTable.Get(18336)] = dTotal * -1;
                dvOutstanding[iPos][StringTable.Get(16723)] = dTotal / dAmount;
                dvOutstanding[iPos][StringTable.Get(33350)] = 0;
                if (blnAR)
                    dvOutstanding[iPos][StringTable.Get(651019)] = StringTable.Get(563239);
                else
                    dvOutstanding[iPos][StringTable.Get(651019)] = StringTable.Get(583343);
                dvOutstanding[iPos].EndEdit();
            }
            dtReader.Close();

            // The settlement query's type parameter picks receivable or payable documents.
            if (blnAR)
                cmsSales110.Parameters[StringTable.Get(592936)].Value = StringTable.Get(64401);
            else
                cmsSales110.Parameters[StringTable.Get(592936)].Value = StringTable.Get(61083);

            // This step must run after both reads: it changes rows already in dvOutstanding,
            // reducing the balance by the share already settled. Example: balance 200, amount 100,
            // settled 25 gives 200 - 25*200/100 = 150.
            for (int i = 0; i < dvOutstanding.Count; i++)
            {
                dTotal = 0;
                // One scalar query per row, keyed by two of its columns. A zero or unreadable
                // result leaves the row as it is.
                cmsSales110.Parameters[StringTable.Get(349364)].Value = dvOutstanding[i][StringTable.Get(36886)];
                cmsSales110.Parameters[StringTable.Get(49854)].Value = dvOutstanding[i][StringTable.Get(18092)];
                try { dTotal = double.Parse(cmsSales110.ExecuteScalar().ToString()); }
                catch { }

                if (dTotal > 0)
                {
                    try { dPaid = (double)dvOutstanding[i][StringTable.Get(18336)]; }
                    catch { dPaid = 0; }
                    try { dAmount = (double)dvOutstanding[i][StringTable.Get(36619)]; }
                    catch { dAmount = 0; }
                    dvOutstanding[i][StringTable.Get(33350)] = dTotal;
                    if (dAmount - dTotal > 0)
                        dvOutstanding[i][StringTable.Get(51048)] = Math.Round(dPaid - dTotal * dPaid / dAmount, FrmMain.piDecimal, FrmMain.pMRound);
                    else
                        dvOutstanding[i][StringTable.Get(51048)] = 0;
                    dvOutstanding[i][StringTable.Get(17584)] = dvOutstanding[i][StringTable.Get(51048)];
                    dvOutstanding[i].EndEdit();
                }
            }
            FrmMain.ConnectionStd.Close();

            // The bank detail query's type parameter follows the mode.
            if (blnAR)
                cmsSales113.Parameters[StringTable.Get(592936)].Value = StringTable.Get(651014);
            else
                cmsSales113.Parameters[StringTable.Get(592936)].Value = StringTable.Get(651013);

            dvBankDetail.Sort = StringTable.Get(49854);
            // Old bank rows are cleared before the reload so they are not applied twice.
            if (dvBankDetail.Count > 0)
            {
                try { dvBankDetail.Table.Clear(); }
                catch { }
            }
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            try { qrCommon.BankDetail.Load(cmsSales113.ExecuteReader()); }
            catch { }
            FrmMain.ConnectionStd.Close();

            string sRefNo = "";
            // Example with rate 1: a bank amount of 100 meets a row with balance 60, which is set
            // to 0 with 40 carried on; the next matching row, with balance 80, takes 40 and keeps
            // 40.
            for (int i = 0; i < dvBankDetail.Count; i++)
            {
                dTotal = 0;
                try { dTotal = (double)dvBankDetail[i][StringTable.Get(51048)]; }
                catch { }
                sRefNo = dvBankDetail[i][StringTable.Get(49854)].ToString();
                // One bank amount is spread over rows that share the reference. A row that can
                // absorb all of it takes it and the loop stops; otherwise the row is zeroed and
                // the rest carries on to the next matching row.
                for (int j = 0; j < dvOutstanding.Count; j++)
                {
                    if (dvOutstanding[j][StringTable.Get(63693)].ToString() == sRefNo && dTotal > 0)
                    {
                        try { dPaid = (double)dvOutstanding[j][StringTable.Get(17584)]; }
                        catch { dPaid = 0; }
                        try { dAmount = (double)dvOutstanding[j][StringTable.Get(16723)]; }
                        catch { dAmount = 1; }
                        // The bank amount is converted by the row's rate; a missing rate falls
                        // back to 1, so the amount is used as it is.
                        double dApplied = Math.Round(dTotal * dAmount, FrmMain.piDecimal, FrmMain.pMRound);
                        if (dPaid - dApplied > 0)
                        {
                            dvOutstanding[j][StringTable.Get(651064)] = dApplied;
                            dvOutstanding[j][StringTable.Get(17584)] = dPaid - dApplied;
                            break;
                        }
                        dvOutstanding[j][StringTable.Get(651064)] = dPaid;
                        dvOutstanding[j][StringTable.Get(17584)] = 0;
                        // What remains is reduced by the row's balance converted back by the rate.
                        dTotal -= dPaid / dAmount;
                        dvOutstanding[j].EndEdit();
                    }
                }
            }

            // The name lookup uses Find, which needs the sort on Code; the sort is cleared
            // afterwards so later reads see the unsorted order.
            DataView dvName = blnAR ? dvBuyer : dvCustomerByName;
            dvName.Sort = "Code";
            for (int i = 0; i < dvOutstanding.Count; i++)
            {
                // Codes not found keep an empty name column.
                iPos = dvName.Find(dvOutstanding[i]["Code"]);
                if (iPos != -1)
                {
                    dvOutstanding[i][StringTable.Get(36464)] = dvName[iPos][StringTable.Get(64258)];
                    dvOutstanding[i].EndEdit();
                }
            }
            dvName.Sort = "";
        }

        /// <summary>
        /// Prepares the outstanding, settlement and aging commands. The texts depend on blnAR, so
        /// this has to run after the mode is known, and only once, because it adds parameters.
        /// </summary>
        private void prepareOutstandingCommand()
        {
            cmsSales105.Connection = FrmMain.ConnectionStd;
            cmsSales106.Connection = FrmMain.ConnectionStd;
            cmsSales107.Connection = FrmMain.ConnectionStd;
            cmsSales109.Connection = FrmMain.ConnectionStd;
            cmsSales110.Connection = FrmMain.ConnectionStd;
            cmsSales108.Connection = FrmMain.ConnectionStd;
            cmsSales111.Connection = FrmMain.ConnectionStd;
            cmsSales112.Connection = FrmMain.ConnectionStd;
            cmsSales113.Connection = FrmMain.ConnectionStd;

            // cmsSales109 gets a text and a type parameter here; no method in this form runs it.
            cmsSales109.CommandText = StringTable.Get(651056) + FrmMain.pszFalse + StringTable.Get(650974) + FrmMain.pszFalse;
            cmsSales109.Parameters.Add(StringTable.Get(592936), OdbcType.NVarChar, 2);

            // The settlement query takes type, reference, a number and an as-of date, in that
            // marker order.
            cmsSales110.CommandText = StringTable.Get(650888) + FrmMain.pszFalse + StringTable.Get(649532) + FrmMain.pszFalse;
            cmsSales110.Parameters.Add(StringTable.Get(592936), OdbcType.NVarChar, 2);
            cmsSales110.Parameters.Add(StringTable.Get(49854), OdbcType.NVarChar, 25);
            cmsSales110.Parameters.Add(StringTable.Get(349364), OdbcType.Int);
            cmsSales110.Parameters.Add(StringTable.Get(49763), OdbcType.DateTime, 0);

            // The payable and receivable texts differ for the item, code-total and paid-amount
            // commands.
            if (!blnAR)
            {
                cmsSales105.CommandText = StringTable.Get(649651) + FrmMain.pszFalse + StringTable.Get(577193) + FrmMain.pszFalse + StringTable.Get(650174);
                cmsSales107.CommandText = StringTable.Get(660942) + FrmMain.pszFalse + StringTable.Get(92810) + FrmMain.pszFalse;
                cmsSales108.CommandText = StringTable.Get(660607);
            }
            else
            {
                cmsSales105.CommandText = StringTable.Get(661274) + FrmMain.pszFalse + StringTable.Get(335739) + FrmMain.pszFalse + StringTable.Get(659814);
                cmsSales107.CommandText = StringTable.Get(659650) + FrmMain.pszFalse + StringTable.Get(305851) + FrmMain.pszFalse;
                cmsSales108.CommandText = StringTable.Get(660338);
            }
            // The item command's parameters are the credit flag and two dates, added after the
            // text in either mode.
            cmsSales105.Parameters.Add(StringTable.Get(63697), OdbcType.Bit);
            cmsSales105.Parameters.Add(StringTable.Get(300978), OdbcType.DateTime, 0);
            cmsSales105.Parameters.Add(StringTable.Get(300966), OdbcType.DateTime, 0);

            // cmsSales112 and cmsSales113 share a first piece and differ in a later one. Each
            // takes only a type parameter, set by its caller.
            cmsSales112.CommandText = StringTable.Get(659998) + FrmMain.pszFalse + StringTable.Get(662930) + FrmMain.pszFalse;
            cmsSales112.Parameters.Add(StringTable.Get(592936), OdbcType.NVarChar, 2);

            // cmsSales111 gets only its parameters here. Its CommandText is rebuilt on every aging
            // run, and the parameter values survive those changes.
            cmsSales111.Parameters.Add(StringTable.Get(63704), OdbcType.Bit);
            cmsSales111.Parameters.Add(StringTable.Get(352202), OdbcType.NVarChar, 13);
            cmsSales111.Parameters.Add(StringTable.Get(352198), OdbcType.NVarChar, 13);

            cmsSales113.CommandText = StringTable.Get(659998) + FrmMain.pszFalse + StringTable.Get(662636) + FrmMain.pszFalse;
            cmsSales113.Parameters.Add(StringTable.Get(592936), OdbcType.NVarChar, 2);

            // The paid-amount command takes a code and an upper date.
            cmsSales108.Parameters.Add("Code", OdbcType.NVarChar, 13);
            cmsSales108.Parameters.Add(StringTable.Get(17541), OdbcType.DateTime, 0);
        }

        /// <summary>
        /// Copies the current row of the shared dtReader into an aging row, so the reader must be
        /// positioned on a row. The detail row is marked with the flag and given an amount of 0,
        /// which the later pass relies on to treat it as a bank row.
        /// </summary>
        private void CopyAgingDetail(DataRowView drvAging)
        {
            drvAging[StringTable.Get(662506)] = dtReader[StringTable.Get(49854)];
            drvAging[StringTable.Get(662496)] = dtReader[StringTable.Get(49763)];
            // The same date goes into two columns; the second one is the column the aging loops
            // read.
            drvAging[StringTable.Get(32655)] = dtReader[StringTable.Get(49763)];
            drvAging[StringTable.Get(63693)] = dtReader[StringTable.Get(42904)];
            drvAging["Code"] = dtReader["Code"];
            drvAging[StringTable.Get(36464)] = dtReader[StringTable.Get(36464)];
            drvAging[StringTable.Get(51048)] = dtReader[StringTable.Get(51048)];
            drvAging[StringTable.Get(18336)] = dtReader[StringTable.Get(18336)];
            drvAging[StringTable.Get(33350)] = dtReader[StringTable.Get(33350)];
            drvAging[StringTable.Get(16723)] = dtReader[StringTable.Get(16723)];
            drvAging[StringTable.Get(349370)] = dtReader[StringTable.Get(349370)];
            drvAging[StringTable.Get(36886)] = dtReader[StringTable.Get(36886)];
            drvAging[StringTable.Get(662424)] = true;
            drvAging[StringTable.Get(36619)] = 0;
            drvAging.EndEdit();
        }

        /// <summary>
        /// Loads the aging table for the code range, appends the bank detail rows, works out rates
        /// and local amounts, negates credit and bank rows, then places each balance in one age
        /// bucket.
        /// </summary>
        private void LoadAgingCurrency()
        {
            double dAmount = 0;
            double dTotal = 0;
            double dLocal = 0;
            double dBalance = 0;
            double dRate = 0;
            double dRateOverride = 0;
            double dPaid = 0;
            bool blnCredit = false;
            bool blnBank = false;
            int iPos = 0;
            DateTime dDate;

            if (blnAR)
                cmsSales111.CommandText = StringTable.Get(662783) + FrmMain.pszFalse + StringTable.Get(2018) + FrmMain.pszFalse + StringTable.Get(663278);
            else
                cmsSales111.CommandText = StringTable.Get(661823) + FrmMain.pszFalse + StringTable.Get(2018) + FrmMain.pszFalse + StringTable.Get(663278);
            // The bit parameter is true in payable mode and false in receivable mode.
            cmsSales111.Parameters[StringTable.Get(63704)].Value = !blnAR;
            cmsSales111.Parameters[StringTable.Get(352202)].Value = txtFrom.Text;
            cmsSales111.Parameters[StringTable.Get(352198)].Value = txtTo.Text;

            try { qrBank.AgingCurrency.Clear(); }
            catch { }
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            try { qrBank.AgingCurrency.Load(cmsSales111.ExecuteReader()); }
            catch { }

            if (blnAR)
                cmsSales112.Parameters[StringTable.Get(592936)].Value = StringTable.Get(651014);
            else
                cmsSales112.Parameters[StringTable.Get(592936)].Value = StringTable.Get(651013);

            // Detail rows are added through the binding manager, so each new row goes into the
            // same AgingCurrency table and gets its position.
            dtReader = cmsSales112.ExecuteReader();
            while (dtReader.Read())
            {
                this.BindingContext[dvAgingCurrency].AddNew();
                iPos = this.BindingContext[dvAgingCurrency].Position;
                CopyAgingDetail(dvAgingCurrency[iPos]);
            }
            dtReader.Close();
            // The connection stays open from the table load until the detail reader has finished.
            FrmMain.ConnectionStd.Close();

            for (int i = 0; i < dvAgingCurrency.Count; i++)
            {
                dRate = 0;
                dRateOverride = 0;
                dLocal = 0;
                // An error here shows a message, but the row is still written below with whatever
                // values were read.
                try
                {
                    try { dAmount = (double)dvAgingCurrency[i][StringTable.Get(36619)]; }
                    catch { dAmount = 0; }
                    try { dTotal = (double)dvAgingCurrency[i][StringTable.Get(18336)]; }
                    catch { dTotal = 0; }
                    try { dBalance = (double)dvAgingCurrency[i][StringTable.Get(51048)]; }
                    catch { dBalance = 0; }
                    try { blnBank = (bool)dvAgingCurrency[i][StringTable.Get(662424)]; }
                    catch { blnBank = false; }
                    // Bank rows take their amount from the total and their rate from the row (1
                    // when missing), which avoids dividing by the zero amount set in
                    // CopyAgingDetail; another row with no amount keeps the rate 0.
                    if (blnBank)
                    {
                        dAmount = dTotal;
                        try { dRate = (double)dvAgingCurrency[i][StringTable.Get(16723)]; }
                        catch { dRate = 1; }
                    }
                    else if (dAmount != 0)
                        dRate = Math.Round(dTotal / dAmount, FrmMain.piDecimalCur, FrmMain.pMRound);

                    try { dRateOverride = (double)dvAgingCurrency[i][StringTable.Get(349370)]; }
                    catch { }
                    // A zero override means none was set, so the computed rate is used; the local
                    // value is the balance times that rate. Example: 50 at 1.2 gives 60.
                    if (dRateOverride == 0)
                        dRateOverride = dRate;
                    dLocal = Math.Round(dBalance * dRateOverride, FrmMain.piDecimal, FrmMain.pMRound);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }

                try { blnCredit = (bool)dvAgingCurrency[i][StringTable.Get(63697)]; }
                catch { blnCredit = false; }

                // Credit and bank rows have every money column negated, including the local
                // copies, so they offset invoices in the bucket totals.
                if (blnCredit || blnBank)
                {
                    try { dPaid = (double)dvAgingCurrency[i][StringTable.Get(33350)]; }
                    catch { dPaid = 0; }
                    dvAgingCurrency[i][StringTable.Get(33350)] = dPaid * -1;
                    dvAgingCurrency[i][StringTable.Get(18336)] = dTotal * -1;
                    dvAgingCurrency[i][StringTable.Get(36619)] = dAmount * -1;
                    dvAgingCurrency[i][StringTable.Get(51048)] = dBalance * -1;
                    dvAgingCurrency[i][StringTable.Get(111530)] = dLocal * -1;
                    dvAgingCurrency[i][StringTable.Get(662422)] = dLocal * -1;
                }
                else
                {
                    dvAgingCurrency[i][StringTable.Get(111530)] = dLocal;
                    dvAgingCurrency[i][StringTable.Get(662422)] = dLocal;
                }
                dvAgingCurrency[i][StringTable.Get(16723)] = dRate;
                dvAgingCurrency[i][StringTable.Get(349370)] = dRateOverride;
                dvAgingCurrency[i].EndEdit();
            }

            // The same cut-offs as report kind 2, counted back from FrmMain.pdDate.
            DateTime dAge1 = FrmMain.pdDate.AddDays(iBackLog1_to * -1);
            DateTime dAge2 = FrmMain.pdDate.AddDays(iBackLog2_to * -1);
            DateTime dAge3 = FrmMain.pdDate.AddDays(iBackLog3_to * -1);

            for (int i = 0; i < dvAgingCurrency.Count; i++)
            {
                // A missing date counts as today, so such rows land in the newest bucket.
                try { dDate = (DateTime)dvAgingCurrency[i][StringTable.Get(32655)]; }
                catch { dDate = DateTime.Today; }

                // Each bucket gets a pair: the foreign balance and the local amount, copied into
                // that bucket's two columns.
                if (dDate >= dAge1)
                {
                    dvAgingCurrency[i][StringTable.Get(662412)] = dvAgingCurrency[i][StringTable.Get(51048)];
                    dvAgingCurrency[i][StringTable.Get(662404)] = dvAgingCurrency[i][StringTable.Get(662422)];
                }
                else if (dDate >= dAge2)
                {
                    dvAgingCurrency[i][StringTable.Get(662463)] = dvAgingCurrency[i][StringTable.Get(51048)];
                    dvAgingCurrency[i][StringTable.Get(662455)] = dvAgingCurrency[i][StringTable.Get(662422)];
                }
                else if (dDate >= dAge3)
                {
                    dvAgingCurrency[i][StringTable.Get(662446)] = dvAgingCurrency[i][StringTable.Get(51048)];
                    dvAgingCurrency[i][StringTable.Get(662438)] = dvAgingCurrency[i][StringTable.Get(662422)];
                }
                else if (dAge3.ToShortDateString() != DateTime.Now.ToShortDateString() && dDate < dAge3)
                {
                    dvAgingCurrency[i][StringTable.Get(662105)] = dvAgingCurrency[i][StringTable.Get(51048)];
                    dvAgingCurrency[i][StringTable.Get(662097)] = dvAgingCurrency[i][StringTable.Get(662422)];
                }
                dvAgingCurrency[i].EndEdit();
            }
        }

        /// <summary>
        /// Loads the per-code age table and the currency table through the shared command, then
        /// appends detail rows from cmsDetail and ages them with the same cut-off dates as
        /// LoadAgingCurrency.
        /// </summary>
        private void LoadAgingCurrencyR(string sAgeQuery, string sCurrencyQuery, OdbcCommand cmsDetail)
        {
            // Serves kinds 9 and 10; the callers pass different query endings and detail commands.
            bool blnCredit = false;
            bool blnBank = false;
            int iPos = 0;
            DateTime dDate;

            // First query: the per-code age rows, loaded into CustomerAgeR.
            if (blnAR)
                cmsSales111.CommandText = StringTable.Get(662088) + FrmMain.pszFalse + StringTable.Get(2018) + FrmMain.pszFalse + sAgeQuery;
            else
                cmsSales111.CommandText = StringTable.Get(656436) + FrmMain.pszFalse + StringTable.Get(2018) + FrmMain.pszFalse + sAgeQuery;
            cmsSales111.Parameters[StringTable.Get(63704)].Value = !blnAR;
            cmsSales111.Parameters[StringTable.Get(352202)].Value = txtFrom.Text;
            cmsSales111.Parameters[StringTable.Get(352198)].Value = txtTo.Text;

            try { qrBank.AgingCurrencyR.Clear(); }
            catch { }
            try { qrBank.CustomerAgeR.Clear(); }
            catch { }
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            try { qrBank.CustomerAgeR.Load(cmsSales111.ExecuteReader()); }
            catch { }

            // Second query on the same command, with its parameters unchanged: the currency rows
            // for AgingCurrencyR.
            if (blnAR)
                cmsSales111.CommandText = StringTable.Get(662783) + FrmMain.pszFalse + StringTable.Get(2018) + FrmMain.pszFalse + sCurrencyQuery;
            else
                cmsSales111.CommandText = StringTable.Get(661823) + FrmMain.pszFalse + StringTable.Get(2018) + FrmMain.pszFalse + sCurrencyQuery;
            try { qrBank.AgingCurrencyR.Load(cmsSales111.ExecuteReader()); }
            catch { }

            // The detail command's type parameter follows the mode.
            if (blnAR)
                cmsDetail.Parameters[StringTable.Get(592936)].Value = StringTable.Get(651014);
            else
                cmsDetail.Parameters[StringTable.Get(592936)].Value = StringTable.Get(651013);

            DataView dvAging = qrBank.AgingCurrencyR.DefaultView;
            dtReader = cmsDetail.ExecuteReader();
            // AllowNew is switched on only while the detail rows are added and switched off again
            // afterwards, so the table's default view does not accept new rows once loading is
            // done.
            dvAging.AllowNew = true;
            while (dtReader.Read())
            {
                this.BindingContext[dvAging].AddNew();
                iPos = this.BindingContext[dvAging].Position;
                CopyAgingDetail(dvAging[iPos]);
            }
            dtReader.Close();
            FrmMain.ConnectionStd.Close();
            dvAging.AllowNew = false;

            for (int i = 0; i < dvAging.Count; i++)
            {
                try { blnBank = (bool)dvAging[i][StringTable.Get(662424)]; }
                catch { blnBank = false; }
                try { blnCredit = (bool)dvAging[i][StringTable.Get(63697)]; }
                catch { blnCredit = false; }

                if (blnCredit || blnBank)
                {
                    // These casts have no fallback, so a null amount, balance or paid value on a
                    // credit or bank row throws out of this method.
                    double dAmount = (double)dvAging[i][StringTable.Get(36619)];
                    double dBalance = (double)dvAging[i][StringTable.Get(51048)];
                    double dPaid = (double)dvAging[i][StringTable.Get(33350)];
                    dvAging[i][StringTable.Get(33350)] = dPaid * -1;
                    dvAging[i][StringTable.Get(36619)] = dAmount * -1;
                    dvAging[i][StringTable.Get(51048)] = dBalance * -1;
                    dvAging[i].EndEdit();
                }
            }

            // Only the balance is placed in a bucket here, with no local amount, using the same
            // cut-offs as LoadAgingCurrency.
            DateTime dAge1 = FrmMain.pdDate.AddDays(iBackLog1_to * -1);
            DateTime dAge2 = FrmMain.pdDate.AddDays(iBackLog2_to * -1);
            DateTime dAge3 = FrmMain.pdDate.AddDays(iBackLog3_to * -1);

            for (int i = 0; i < dvAging.Count; i++)
            {
                try { dDate = (DateTime)dvAging[i][StringTable.Get(32655)]; }
                catch { dDate = DateTime.Today; }

                if (dDate >= dAge1)
                    dvAging[i][StringTable.Get(662412)] = dvAging[i][StringTable.Get(51048)];
                else if (dDate >= dAge2)
                    dvAging[i][StringTable.Get(662463)] = dvAging[i][StringTable.Get(51048)];
                else if (dDate >= dAge3)
                    dvAging[i][StringTable.Get(662446)] = dvAging[i][StringTable.Get(51048)];
                else if (dAge3.ToShortDateString() != DateTime.Now.ToShortDateString() && dDate < dAge3)
                    dvAging[i][StringTable.Get(662105)] = dvAging[i][StringTable.Get(51048)];
                dvAging[i].EndEdit();
            }
        }

        /// <summary>
        /// Loads tax rows and then bank detail rows for the code and date ranges into qrInventoryR.
        /// Both queries run on one command with the same five parameters.
        /// </summary>
        private void LoadBankDetailR()
        {
            OdbcCommand cmsTax = new OdbcCommand();
            cmsTax.Connection = FrmMain.ConnectionStd;

            DateTime dFrom = DateTime.Parse(dtpFrom.Value.ToShortDateString());
            DateTime dTo = DateTime.Parse(dtpTo.Value.ToShortDateString()).AddDays(1);

            if (blnAR)
            {
                // Database kind 1 has its own first piece; the rest of the text is shared.
                if (FrmMain.piDatabase == 1)
                    cmsTax.CommandText = StringTable.Get(655422) + FrmMain.pszFalse + StringTable.Get(658715) + FrmMain.pszFalse + StringTable.Get(658693);
                else
                    cmsTax.CommandText = StringTable.Get(658523) + FrmMain.pszFalse + StringTable.Get(658715) + FrmMain.pszFalse + StringTable.Get(658693);
                // The bit parameter is false in receivable mode and true in payable mode, the same
                // rule as in the aging loaders.
                cmsTax.Parameters.Add(StringTable.Get(63704), OdbcType.Bit).Value = false;
            }
            else
            {
                if (FrmMain.piDatabase == 1)
                    cmsTax.CommandText = StringTable.Get(657732) + FrmMain.pszFalse + StringTable.Get(658715) + FrmMain.pszFalse + StringTable.Get(658693);
                else
                    cmsTax.CommandText = StringTable.Get(658340) + FrmMain.pszFalse + StringTable.Get(658715) + FrmMain.pszFalse + StringTable.Get(658693);
                cmsTax.Parameters.Add(StringTable.Get(63704), OdbcType.Bit).Value = true;
            }
            cmsTax.Parameters.Add(StringTable.Get(17551), OdbcType.DateTime).Value = dFrom;
            cmsTax.Parameters.Add(StringTable.Get(17541), OdbcType.DateTime).Value = dTo;
            cmsTax.Parameters.Add(StringTable.Get(352202), OdbcType.NVarChar, 13).Value = txtFrom.Text;
            cmsTax.Parameters.Add(StringTable.Get(352198), OdbcType.NVarChar, 13).Value = txtTo.Text;

            try { qrInventoryR.BankDetailR.Clear(); }
            catch { }
            try { qrInventoryR.TaxDataR.Clear(); }
            catch { }
            // Constraints are cleared before the load, so rows from the join that would break the
            // dataset's keys do not make the load fail.
            qrInventoryR.TaxDataR.Constraints.Clear();

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            try { qrInventoryR.TaxDataR.Load(cmsTax.ExecuteReader()); }
            catch { }

            // The second query reuses the bound parameters, so its markers must follow the same
            // order.
            if (blnAR)
                cmsTax.CommandText = StringTable.Get(669561) + FrmMain.pszFalse + StringTable.Get(669238) + FrmMain.pszFalse
                    + StringTable.Get(41229) + FrmMain.pszFalse + StringTable.Get(658715) + FrmMain.pszFalse + StringTable.Get(669422);
            else
                cmsTax.CommandText = StringTable.Get(668149) + FrmMain.pszFalse + StringTable.Get(669238) + FrmMain.pszFalse
                    + StringTable.Get(41229) + FrmMain.pszFalse + StringTable.Get(658715) + FrmMain.pszFalse + StringTable.Get(667809);
            // The bank detail table is the one that the report for kind 11 relates to the tax
            // rows.
            try { qrInventoryR.BankDetailR.Load(cmsTax.ExecuteReader()); }
            catch { }
            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Untuk menampilkan laporan yang telah dibuat dalam form ReportDesigner.
        /// </summary>
        private void ViewReportDesigner()
        {
            // Builds the selected layout and gives it empty copies of the tables its kind uses, so
            // fields can be placed without running any query.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            rpt = new RepAccount();
            gpPurpose.CreateReport(rpt, int.Parse(cmublMainType.SelectedValue.ToString()));

            System.Data.DataTable objNewTable;
            switch (GetReportIndex(rpt.Tag.ToString()))
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                    {
                        System.Data.DataSet objReport = new System.Data.DataSet();
                        // The designer gets only empty clones of the schema, so editing the layout
                        // never touches or exposes the loaded data.
                        objNewTable = dvGeneralA4.Table.Clone();
                        // Each case puts its empty clone in a fresh dataset and names that table
                        // as the DataMember.
                        objReport.Tables.Add(objNewTable);
                        rpt.DataSource = objReport;
                        rpt.DataMember = objNewTable.TableName;
                        break;
                    }
                case 0:
                    {
                        System.Data.DataSet objReport = new System.Data.DataSet();
                        objNewTable = dvCustomerByName.Table.Clone();
                        objReport.Tables.Add(objNewTable);
                        rpt.DataSource = objReport;
                        rpt.DataMember = objNewTable.TableName;
                        break;
                    }
                case 7:
                    {
                        System.Data.DataSet objReport = new System.Data.DataSet();
                        objNewTable = dvOutstanding.Table.Clone();
                        objReport.Tables.Add(objNewTable);
                        rpt.DataSource = objReport;
                        rpt.DataMember = objNewTable.TableName;
                        break;
                    }
                case 8:
                    {
                        System.Data.DataSet objReport = new System.Data.DataSet();
                        objNewTable = dvAgingCurrency.Table.Clone();
                        objReport.Tables.Add(objNewTable);
                        rpt.DataSource = objReport;
                        rpt.DataMember = objNewTable.TableName;
                        break;
                    }
                case 9:
                case 10:
                    {
                        // Kinds 9 and 10 get two empty tables linked by a relation, so the
                        // designer can lay out master and detail bands.
                        ARDataSet objReport = new ARDataSet();
                        objNewTable = qrBank.Tables[StringTable.Get(647411)].Clone();
                        objReport.Tables.Add(objNewTable);
                        objNewTable = qrBank.Tables[StringTable.Get(668588)].Clone();
                        objReport.Tables.Add(objNewTable);

                        System.Data.DataColumn Col1 = objReport.Tables[StringTable.Get(647411)].Columns["Code"];
                        System.Data.DataColumn Col2 = objReport.Tables[StringTable.Get(668588)].Columns["Code"];
                        // The relation on Code lets the designer show master–detail bands; both
                        // cloned tables must carry a Code column or the constructor throws.
                        System.Data.DataRelation rel = new System.Data.DataRelation(StringTable.Get(668255), Col1, Col2);
                        objReport.Relations.Add(rel);

                        rpt.DataSource = objReport;
                        rpt.DataMember = StringTable.Get(647411);
                        break;
                    }
                case 11:
                    {
                        BDDataSet objReport = new BDDataSet();
                        objNewTable = qrInventoryR.Tables[StringTable.Get(111728)].Clone();
                        objReport.Tables.Add(objNewTable);
                        objNewTable = qrInventoryR.Tables[StringTable.Get(336207)].Clone();
                        objReport.Tables.Add(objNewTable);

                        // For kind 11 the relation links two differently named columns, a
                        // reference in the master to one in the detail.
                        System.Data.DataColumn Col1 = objReport.Tables[StringTable.Get(111728)].Columns[StringTable.Get(53548)];
                        System.Data.DataColumn Col2 = objReport.Tables[StringTable.Get(336207)].Columns[StringTable.Get(49854)];
                        System.Data.DataRelation rel = new System.Data.DataRelation(StringTable.Get(336222), Col1, Col2);
                        objReport.Relations.Add(rel);

                        rpt.DataSource = objReport;
                        rpt.DataMember = StringTable.Get(111728);
                        break;
                    }
            }

            ReportDesigner lzf = new ReportDesigner();
            // The designer gets the layout id and report type so it can save under them.
            lzf.iID = int.Parse(cmublMainType.SelectedValue.ToString());
            lzf.szRepType = sReportType;
            lzf.xrDesignPanel.OpenReport(rpt);
            try
            {
                lzf.ShowDialog();
            }
            finally
            {
                // The list is refreshed in finally so a report saved under a new name shows up
                // even if the dialog ended with an exception.
                if (!string.IsNullOrEmpty(lzf.szNewName))
                    RefreshReportList(lzf.szNewName);
                lzf.Dispose();
            }
        }

        /// <summary>
        /// Rebuilds the layout list and selects the first layout whose text starts with the given
        /// name. If none matches, the selection becomes -1.
        /// </summary>
        private void RefreshReportList(string sReportName)
        {
            if (cmublMainType.SelectedIndex == -1)
                return;

            // iLoad is held false while the list is rebuilt, so the SelectedIndexChanged handler
            // does not build reports for interim selections.
            iLoad = false;
            comboBoxData(false);
            cmublMainType.SelectedIndex = cmublMainType.FindString(sReportName);
            // The new selection was made while iLoad was false, so the controls stay set for the
            // previous kind until the user picks again.
            iLoad = true;
        }

        /// <summary>
        /// Adds every layout of another report type to alReportUse and a matching type entry to
        /// alReportType, so the two lists stay the same length and in step.
        /// </summary>
        private void AddReportType(string sType)
        {
            MiscTable objMisc;
            alReportTypeSave.Clear();
            gpPurpose.SetComboBoxRep(sType, alReportTypeSave);
            for (int i = 0; i < alReportTypeSave.Count; i++)
            {
                objMisc = (MiscTable)alReportTypeSave[i];
                alReportType.Add(new MiscTable(sType, objMisc.Description));
                alReportUse.Add(objMisc);
            }
        }

        /// <summary>
        /// Builds the layout list: first the main type for the mode, then three more types, with
        /// alReportType and alReportUse kept index for index.
        /// </summary>
        private void comboBoxData(bool blnFirst)
        {
            if (!blnFirst)
            {
                // The combo is first bound to a copy of the old list so the lists can be cleared
                // without emptying the control's data source; it is rebound to the rebuilt list at
                // the end.
                cmublMainType.DataSource = (System.Collections.ArrayList)alReportUse.Clone();
                alReportType.Clear();
                alReportUse.Clear();
                alReportTypeSave.Clear();
            }

            MiscTable objMisc;
            // The main type key depends on the mode and also becomes the default sReportType.
            string sType = blnAR ? StringTable.Get(668238) : StringTable.Get(668230);
            sReportType = sType;
            gpPurpose.SetComboBoxRep(sType, alReportUse);
            for (int i = 0; i < alReportUse.Count; i++)
            {
                objMisc = (MiscTable)alReportUse[i];
                alReportType.Add(new MiscTable(sType, objMisc.Description));
            }
            // The second type depends on the mode; the last two are added in both modes.
            AddReportType(blnAR ? StringTable.Get(668226) : StringTable.Get(668282));
            AddReportType(StringTable.Get(668286));
            AddReportType(StringTable.Get(668274));

            // alReportTypeSave keeps a snapshot of the full list, which DeleteReport receives
            // together with alReportUse.
            alReportTypeSave = (System.Collections.ArrayList)alReportUse.Clone();
            // Binding the rebuilt list replaces the temporary copy. The handler ignores the
            // resulting selection change while iLoad is false.
            cmublMainType.DataSource = alReportUse;
        }

		#endregion Methods 
	}
}
