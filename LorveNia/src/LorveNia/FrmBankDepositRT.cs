/*
 * Declares the fields and constructor of a Windows Forms bank deposit screen built on MDIForm,
 * with a list tab and a register tab, DevExpress grids, ODBC command objects and data views. The
 * constructor builds the controls and copies the form number from FrmMain. It then loads labels,
 * applies the shared background colour, records the starting size and points the help provider at
 * the main help file. Last, it listens for current-row changes on dvwType1's binding. The key
 * override makes Escape on the first tab move focus to the type combo box while a flag is raised,
 * and it still passes every key on to the base form.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;

using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraReports.UI;
using System.Linq;

using System.Data.SqlClient;
using System.Media;
namespace LorveNia
{
	/// <summary>
	/// Summary description for FrmBankDeposit.
	/// </summary>
	public partial class FrmBankDepositRT :MDIForm 
	{		
		private System.Data.Odbc.OdbcDataReader			dr;
		private dsAccount dsAccount;
		private System.Data.DataView				dvwType;
		private System.Data.DataView				dvwType1;
		private System.Data.DataView				dvwType2;
		private System.Data.DataRowView				drwType;
		private System.Windows.Forms.DataGridTextBoxColumn		colgrdLedgerName;
		private System.Windows.Forms.ToolTip			toolTip1;
		/// <summary>
		/// Filled once in the constructor from Width and Height, after the designer setup and label
		/// loading have run, so later resizing does not change these stored values.
		/// </summary>
		private int					iFormHeight;
		private int					iFormWidth;
		private int					iFormNo;
		private int					iLineRow;	
		private int					iDataChanged;
		private int					iSelectionValue;	
		private string				strSelectionSource;
		private string				strSourceList;
		private string				strSGSTStateCode;
        private string               strLedgerGroupCode;
		private string				strSupplierCode;
        private string               strWHCode;
        private string              strSourceFile;
		private string				strCustomerCode;
		private string				strBankCode;
		private string				strOldSourceWHList;
		/// <summary>
		/// These flags start false except blnAddStatus, blnFirstFormLoad and blnListStatus, which
		/// start true; blnItemStatus has no initialiser and so takes the default false.
		/// </summary>
		private bool					blnEditStatus=false;
		private bool					blnTextChanged=false;
		private bool					blnStatus=false;
		private bool					blnAddStatus=true;
		private bool					blnCustomerStatus=false;
		private bool					blnSupplierStatus=false;
		private bool					blnFirstFormLoad=true;
		private bool					blnBankStatus=false;
        private bool                    blnSourceFileStatus=false;
		private bool					blnConfigStatus=false;
		private bool					blnAdd=false;
		private bool					blnEdit=false;
		private bool					blnView=false;
		private bool					blnDelete=false;
		private bool					blnPrint=false;
		private bool					blnListStatus=true;
		private bool					blnGrid1cons=false;
		private bool					blnItemStatus;
		private string				m_strLedgerPrefix;
		private string				m_strLedgerCode;
		private LorveNiaEnum.RefreshToolbarText		flgstrEventSource;
		private System.Drawing.Color			clrNormal;
		private System.Drawing.Color			clrHighlight;
		private System.Windows.Forms.DialogResult		dlgResult;
		private System.Windows.Forms.TabControl		tbcBankDeposit;
		private System.Windows.Forms.TabPage		tbpList;
		private System.Windows.Forms.TabPage		tbpRegister;
		private System.Windows.Forms.Label			lblFromDate;
		private System.Windows.Forms.Label			lblToDate;
		private System.Windows.Forms.DateTimePicker		dtpFromDate;
		private System.Windows.Forms.DateTimePicker		dtpToDate;
		private System.Windows.Forms.DateTimePicker		dtpDate;
		private System.Windows.Forms.TextBox			txtReferenceNo;
		private System.Windows.Forms.ComboBox			cboType;
		private System.Windows.Forms.Label			lblType;
		private System.Windows.Forms.Label			lblBank;
		private System.Windows.Forms.Label			lblReferenceNo;
		private System.Windows.Forms.Label			lblDate;
		private System.Windows.Forms.HelpProvider		BankDepositHelp;
		private AccPanel		pnlRegister;
		private System.Windows.Forms.TextBox txtNarration;
		private System.Windows.Forms.DateTimePicker dtpChequeDate;
		private System.Windows.Forms.Label lblChequeDate;
		private System.Windows.Forms.Label lblChequeNo;
		private System.Windows.Forms.Label lblSource;
		private System.Windows.Forms.Label lblNarration;
        private System.Windows.Forms.Button btnNew;
        private DataView dvwQuery;
        private DataView dvwVoucherNo;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.ComboBox cboBank;
		private System.Windows.Forms.PrintPreviewDialog dlgPreview;
		private System.Data.DataView dvwBankDepositPrint;
		private System.Windows.Forms.CheckBox chkBankStatus;
		private System.Windows.Forms.ComboBox cboStatus;
		private System.Windows.Forms.Label label5;
		private System.Data.DataView dvwCurrency;
		private System.Windows.Forms.ComboBox cboCurrency;
		private dsCommon dscommon;
		private System.Data.DataView dvwSourceFileSerial;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.TextBox txtConversion;
        private dsInventory dsInventory;
        private System.Data.DataView dvwUnit;
        private System.Windows.Forms.CheckBox chkItemSerialNo;
        private dsBank dsBank;
        private System.Data.DataView dvwBank;
        private Button btnUpdate;
        private DataView dvwBankDepositRegister;
        private DevExpress.XtraEditors.SplitContainerControl panel1;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private GridView gridView2;
        private GridView gridView1;
        private GridColumn CurrencyCode;
        private GridColumn ConvRate;
        private GridColumn totalamount;
        private GridColumn SourceList;
        private GridColumn BankCode;
        private GridColumn Date;
        private GridColumn ReferenceNo;
        private GridColumn Type;
        private GridColumn Narration;
        private GridColumn ModifiedUserName;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private GridColumn EffectiveFrom;
        private GridColumn colvoucherno;
        private GridColumn colStatus;
        private Label lblProject;
        private System.Windows.Forms.ComboBox comboBox12;
        private bk Bk1;
        private DevExpress.XtraGrid.GridControl gridControl3;
        private GridView gridView3;
        private GridColumn colSRefLedgerCode;
        private GridColumn gridColumn19;
        private RepositoryItemTextEdit repositoryItemTextEdit2;
        private GridColumn coladRefNo;
        private RepositoryItemTextEdit repositoryItemTextEdit3;
        private GridColumn coladAmount;
        private RepositoryItemTextEdit TextAmount;
        private ComboBox cboMonth;
        private ContextMenuStrip contextMenuStrip1;
        private IContainer components;
        private ToolStripMenuItem editToolStripMenuItem2;
        private bk Bk2;
        private ToolStripMenuItem FillLimit;
		/// <summary>
		/// True only while the Escape handler's cboType.Select() call is running, so focus handlers
		/// that run inside that call can tell the move came from Escape on the list tab.
		/// </summary>
		private bool blnMonthSelected;
        private string ReportURL;
        /// <summary>
        /// A single report instance is created along with the form rather than per print.
        /// </summary>
        private XtraReport report = new DevExpress.XtraReports.UI.XtraReport();
        /// <summary>
        /// Each command object is created empty with the form; none has a connection or text
        /// assigned at this point.
        /// </summary>
        private OdbcCommand cmdQuery = new OdbcCommand();
        private OdbcCommand cmdConfig = new OdbcCommand();
        private OdbcCommand cmdBankDeposit = new OdbcCommand();
        private OdbcCommand cmdBankDeposit1 = new OdbcCommand();
        private OdbcCommand cmdBankDepositPrint = new OdbcCommand();
        private OdbcCommand cmdCash = new OdbcCommand();
        private OdbcCommand cmdCurrency = new OdbcCommand();
        private OdbcCommand cmdLedger = new OdbcCommand();
        private OdbcCommand cmdLedgerGroup = new OdbcCommand();
        private OdbcCommand cmdSGST = new OdbcCommand();
        private OdbcCommand cmdState = new OdbcCommand();
        private OdbcCommand cmdPriceList = new OdbcCommand();
        private OdbcCommand cmdSourceTypeCode = new OdbcCommand();
        private OdbcCommand cmdVoucherNo = new OdbcCommand();
        private OdbcCommand cmdBank = new OdbcCommand();
        private OdbcCommand cmdStatus = new OdbcCommand();
        private OdbcCommand cmdBankStatus = new OdbcCommand();
        private OdbcCommand cmdSourceFile = new OdbcCommand();
        private OdbcCommand cmdProject = new OdbcCommand();
        private OdbcCommand cmdSubProject = new OdbcCommand();
		/// <summary>
		/// Starts as an empty string rather than null, so string comparisons and concatenation on
		/// it do not need a null check.
		/// </summary>
		private string				strOldSourceList = "";
		private string				strAccess = "";
		/// <summary>
		/// Starts at 1 so an amount multiplied by it is unchanged until a real rate is set, for
		/// example 250 × 1 = 250.
		/// </summary>
		private double				dblConvRate=1;
		private string headingPrefix = "";
        /// <summary>
        /// All sixteen lists are created empty when the form is constructed.
        /// </summary>
        private ArrayList arrList1 = new ArrayList();
        private ArrayList arrList2 = new ArrayList();
        private ArrayList arrList3 = new ArrayList();
        private ArrayList arrList4 = new ArrayList();
        private ArrayList arrList5 = new ArrayList();
        private ArrayList arrList6 = new ArrayList();
        private ArrayList arrList7 = new ArrayList();
        private ArrayList arrList8 = new ArrayList();
        private ArrayList arrList9 = new ArrayList();
        private ArrayList arrList10 = new ArrayList();
        private ArrayList arrList11 = new ArrayList();
        private ArrayList arrList12 = new ArrayList();
        private ArrayList arrList13 = new ArrayList();
        private ArrayList arrList14 = new ArrayList();
        private ArrayList arrList15 = new ArrayList();
        private ArrayList arrList16 = new ArrayList();
        private GeneralPurpose objGeneral = new GeneralPurpose();
        /// <summary>
        /// Two separate in-memory streams declared together, both starting empty at position zero.
        /// </summary>
        private MemoryStream ms = new MemoryStream(), ms2 = new MemoryStream();
		public FrmBankDepositRT()
		{
            // InitializeComponent must run first because the steps below read Width, Height,
            // BankDepositHelp and dvwType1, which only hold usable values once the controls and
            // components exist.
            InitializeComponent();
            InitializeItems();
            toolTip1 = new ToolTip();

            // The form number is copied once here, so later changes to FrmMain.piFormNo do not
            // reach this form.
            this.iFormNo = FrmMain.piFormNo;
            LoadLabel();
            
            // Put the Color Coding BG Color
            this.BackColor = FrmMain.pcSkillColor; 
            // Captured after LoadLabel, so the stored size reflects the form as built before it is
            // shown.
            this.iFormWidth = this.Width;
            this.iFormHeight = this.Height;
            // Makes the help provider look up this form's help topics in the main application's
            // help file.
            BankDepositHelp.HelpNamespace = FrmMain.pszHelpFile;
			// The handler is attached to the manager the form's binding context keeps for
			// dvwType1, so it fires when the current row of that view moves and not for the other
			// views.
			BindingContext[dvwType1].PositionChanged +=new EventHandler(FrmBankDeposit_PositionChanged);
		}

		#region procProcessCmdKey-To trap the backspace
		/// <summary>
		/// Runs before the focused control handles the key, which lets Escape act on the form even
		/// when a child control has focus.
		/// </summary>
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
			// Only an exact Keys.Escape matches; Escape pressed with Shift, Ctrl or Alt gives a
			// different keyData value and falls straight through to the base call.
			switch (keyData) 
			{
				case Keys.Escape :
					// Index 0 is the first tab page; Escape on any other tab does nothing extra
					// here.
					switch(tbcBankDeposit.SelectedIndex)
					{
					case 0:
						// The flag is raised before the focus change so handlers triggered by
						// Select() see it set.
						blnMonthSelected = true;
						cboType.Select();
						// Cleared right after, so ordinary focus moves into cboType later do not
						// look like an Escape-driven move.
						blnMonthSelected = false;
						break;
					}
					break;
			}
				// The key is never marked as handled here, so after the focus change the base form
				// still processes Escape in its usual way.
				return base.ProcessCmdKey(ref msg, keyData);
			}
	
		#endregion
	
	}
}
