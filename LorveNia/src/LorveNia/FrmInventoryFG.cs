/*
 * A finished-goods inventory MDI child form that holds ODBC commands, DataViews over typed
 * datasets, DevExpress grids and a popup lookup grid. The constructor shows a splash screen with
 * progress steps and builds the designer controls. It then applies the shared number formats from
 * FrmMain to grid columns and subscribes to binding-position changes and popup grid events. The
 * current row of dvW is mirrored into liItemRow whenever its position moves. Pressing Escape on
 * the first tab moves focus to the print-number combo while a flag is raised, and Dispose releases
 * two memory streams along with the designer components.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Data.Odbc;
using System.ComponentModel;
using System.IO;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;


namespace LorveNia
{
	public partial class FrmInventoryFG : MDIForm
	{
		/// <summary>
		/// Created with the form, so it exists before InitializeComponent runs.
		/// </summary>
		private System.Windows.Forms.ErrorProvider pMyErrorProvider = new System.Windows.Forms.ErrorProvider();
		private RepAccount pRep = new RepAccount();
		private System.Windows.Forms.HelpProvider pMyHelpProvider;
		/// <summary>
		/// Every command in this block starts as an empty OdbcCommand with no connection and no SQL
		/// text. A caller must assign both before executing it, or the execute call fails. Each
		/// field is a separate instance, so setting parameters on one does not affect another.
		/// </summary>
		private System.Data.Odbc.OdbcCommand pMyOdbcCommand_InventoryFG = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand pMyOdbcCommand = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand pMyOdbcCommandSum = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand pMyOdbcCommandCount = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand pMyOdbcCommandSave = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand pMyOdbcCommand2 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand pMyOdbcCommandAcc = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand pMyOdbcCommandSale = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand pMyOdbcCommandGet33 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand pMyOdbcCommandGet31 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand pMyOdbcCommandInsertLebel = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand pMyOdbcCommandDeleteLebel = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand pMyOdbcCommandInsertSerial = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand pMyOdbcCommandDeleteSerial = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand pMyOdbcCommandCode = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand pMyOdbcCommandTrackingSerial = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand pMyOdbcCommandReadSerial = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand pMyOdbcCommandOtherInfo = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand pMyOdbcCommand3 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand pMyOdbcCommandDeleteL = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand pMyOdbcCommandUpdateREC = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand pMyOdbcCommandGetAcc = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand pMyOdbcCommandGetWip = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand pMyOdbcCommandSumG = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand pMyOdbcCommandCheckProduction = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand pMyOdbcCommandGetL = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand pMyOdbcCommandTransInMS = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand pMyOdbcCommandTransCenAcc = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand pMyOdbcCommandUpdateCen = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand pMyOdbcCommandUpdateInv = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand pMyOdbcCommandUpdateSR = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand pMyOdbcCommandSumSR = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand pMyOdbcCommandGetCen = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand pMyOdbcCommandSumInvCen_1 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand pMyOdbcCommandGetTrans = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand pMyOdbcCommand4 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand pMyOdbcCommand5 = new System.Data.Odbc.OdbcCommand();
		/// <summary>
		/// The fields from here down to components are the designer-built UI. They stay null until
		/// InitializeComponent runs, which is why the constructor configures columns such as
		/// colQuantity only after that call.
		/// </summary>
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private AccPanel accPanel1;
		private System.Windows.Forms.ComboBox cboNoForPrint;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label6;
		private dsCommon dsCommon1;
		private System.Data.DataView dvDoc;
		private System.Data.DataView dvInventoryFG;
		private System.Data.DataView dvAccount;
		private System.Data.DataView dvAccountType;
		private dsInventory dsInventory1;
		private System.Windows.Forms.DateTimePicker dtpBillDate;
		private System.Data.DataView dvLocation;
		private System.Data.DataView dvCurrency;
		private System.Windows.Forms.Label label1;
		private System.Data.DataView dvLotNo;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.ComboBox cboDoc;
		private System.Windows.Forms.ComboBox cboAccountTypeID;
		private System.Windows.Forms.ComboBox cboAccountID;
		private System.Windows.Forms.ComboBox cboWhID;
		private System.Windows.Forms.ComboBox cboLoc;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ComboBox cboLotNo;
		private System.Windows.Forms.CheckBox checkBox1;
		private AccPanel accPanel2;
		private System.Data.DataView dvBill;
		private System.Windows.Forms.DateTimePicker dtpDueDate;
		private System.Windows.Forms.DateTimePicker dtpBillDateEnd;
		private System.Windows.Forms.Button btnSearch;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private AccPanel accPanel3;
		private System.Windows.Forms.Button btnGetLot;
		private System.Data.DataView dvStkLot;
		private DevExpress.XtraGrid.GridControl dataGrid1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraGrid.Views.Grid.GridView tbStkLot;
		private DevExpress.XtraGrid.Columns.GridColumn IsSel;
		private DevExpress.XtraGrid.Columns.GridColumn DocID;
		private DevExpress.XtraGrid.Columns.GridColumn Doc;
		private DevExpress.XtraGrid.Columns.GridColumn BillNo;
		private DevExpress.XtraGrid.Columns.GridColumn BillDate;
		private DevExpress.XtraGrid.Columns.GridColumn AccountID;
		private DevExpress.XtraGrid.Columns.GridColumn Account;
		private DevExpress.XtraGrid.Columns.GridColumn Currency;
		private DevExpress.XtraGrid.Columns.GridColumn ExchangeRate;
		private DevExpress.XtraGrid.Columns.GridColumn DueDate;
		private DevExpress.XtraGrid.Columns.GridColumn CurRemaining;
		private DevExpress.XtraGrid.Columns.GridColumn Remaining;
		private DevExpress.XtraGrid.Columns.GridColumn Amount;
		private DevExpress.XtraGrid.Columns.GridColumn CurAmount;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
		private DevExpress.XtraGrid.Columns.GridColumn StkUnit;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
		private DevExpress.XtraGrid.GridControl dataGrid2DL;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
		private DevExpress.XtraGrid.Columns.GridColumn StkItemID;
		private DevExpress.XtraGrid.Columns.GridColumn colStkCode;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		private DevExpress.XtraGrid.Columns.GridColumn colStkDesc;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
		private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
		private DevExpress.XtraGrid.Columns.GridColumn UnitPrice;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
		private DevExpress.XtraGrid.Columns.GridColumn FGLotNo;
		private DevExpress.XtraGrid.Columns.GridColumn colDocRef;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
		private DevExpress.XtraGrid.Columns.GridColumn ExpireDate;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit5;
		private DevExpress.XtraGrid.Columns.GridColumn SerialNumber;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
		private System.Data.DataView dvLot;
		private DevExpress.XtraGrid.Columns.GridColumn colUserName;
		private DevExpress.XtraGrid.Columns.GridColumn ModifyDate;
		private dsInventoryR dsInventoryR1;
		private System.Data.DataView dvStkFG;
		private System.Data.DataView dvWarehouse;
		private DevExpress.XtraGrid.GridControl dataGrid1ST;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1ST;
		private DevExpress.XtraGrid.Columns.GridColumn DocID_;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
		private DevExpress.XtraGrid.Columns.GridColumn Doc_;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit10;
		private DevExpress.XtraGrid.Columns.GridColumn BillNo_;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit11;
		private DevExpress.XtraGrid.Columns.GridColumn Amount_;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit7;
		private System.Windows.Forms.Panel panel1;
		private AccPanel accPanel4;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label lblBalance;
		private System.Windows.Forms.TextBox accTextBox1;
		private System.Windows.Forms.TextBox accTextBox3;
		private System.Windows.Forms.Button btnPost;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox accTextBox2;
		private System.Windows.Forms.Label lblTime;
		private DevExpress.XtraGrid.GridControl dataGrid1ST_;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1ST_;
		private DevExpress.XtraGrid.Columns.GridColumn colStkCode_;
		private DevExpress.XtraGrid.Columns.GridColumn colStkDesc_;
		private DevExpress.XtraGrid.Columns.GridColumn SumQuantity;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit6;
		private System.Data.DataView dvSumQty;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit8;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.DateTimePicker accDateTimePicker1;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.DateTimePicker accDateTimePicker2;
		private System.Windows.Forms.DateTimePicker accDateTimePicker3;
		private System.Windows.Forms.Button btnSearch1svc;
		private System.Windows.Forms.ComboBox cboDocST;
		private System.Windows.Forms.TextBox accTextBox4;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TextBox accTextBox5;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label17;
		private DevExpress.XtraGrid.GridControl dataGrid1ST1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1ST1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit18;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit12;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit4;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit5;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit13;
		private System.Windows.Forms.ComboBox cbDocG;
		private RepositoryItemCustomGridLookUpEdit repositoryItemCustomGridLookUpEdit;
		CustomGridView tbTransLotG;
		private DevExpress.XtraGrid.Columns.GridColumn colStkDescG;
		private DevExpress.XtraGrid.Columns.GridColumn colQtyG;
		private DevExpress.XtraGrid.Columns.GridColumn UnitPriceG;
		private System.Windows.Forms.PictureBox pictureBox1;
		/// <summary>
		/// The designer container whose contents are released in Dispose. It is checked for null
		/// there because it may never be created.
		/// </summary>
		private System.ComponentModel.Container components;

		/// <summary>
		/// The splash screen, designer set-up, formatting and event wiring must run in this order,
		/// because the column and binding code depends on objects that InitializeComponent creates.
		/// </summary>
		public FrmInventoryFG()
		{
			// The splash is shown before the slow InitializeComponent call so the user sees
			// progress during construction.
			frmSplash = new FrmSplash();
			frmSplash.Show();
			// The constructor runs on the UI thread and blocks the message loop. DoEvents lets the
			// splash window paint now instead of after the form finishes loading.
			System.Windows.Forms.Application.DoEvents();
			// piProgress is a static member reached through the type, while Refresh is called on
			// this instance. Setting the value first means the repaint shows 5.
			FrmSplash.piProgress = 5;
			frmSplash.Refresh();

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();



			// Called after InitializeComponent, so it can use the controls that call created.
			LoadLabel();
			this.BackColor = FrmMain.pcSkillColor;
			// Captures the size set by the designer, taken after InitializeComponent so the stored
			// values match the built form.
			iWidth = this.Width;
			iHeight = this.Height;

			// The second progress step: the splash repaints at 10 once the designer controls
			// exist.
			FrmSplash.piProgress = 10; frmSplash.Refresh();

			// popupDataGridUM is initialised at its field declaration, which runs before this
			// body, so it is non-null here.
			popup = new Popup(popupDataGridUM);

			// The format strings come from static FrmMain values, so these columns follow the
			// application's shared number settings instead of fixed literals.
			colStkDesc.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			UnitPrice.DisplayFormat.FormatString = FrmMain.pszNumberF000;
			colQuantity.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			SumQuantity.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			// The footer summary uses the same F0 format as the cell values, so the column total
			// and its rows display alike.
			SumQuantity.SummaryItem.DisplayFormat = "" + FrmMain.pszNumberF0 + "";
			// BindingContext[dvW] returns the CurrencyManager that controls bound through this
			// form share for that list. Listening to it keeps liItemRow in step with whichever row
			// any of those controls moves to.
			this.BindingContext[dvW].PositionChanged += new System.EventHandler(dvW_PositionChanged);
			// Keyboard and double-click input on the popup grid are routed to this form's
			// handlers, so choosing a row there is handled here.
			popupDataGridUM.viewPopup.KeyDown += new System.Windows.Forms.KeyEventHandler(popupGridView_KeyDown);
			popupDataGridUM.gridPopup.DoubleClick += new System.EventHandler(popupGrid_DoubleClick);

			CurRemaining.DisplayFormat.FormatString = FrmMain.pszNumberF;
			StkUnit.DisplayFormat.FormatString = FrmMain.pszNumberF;
			// pMyHelpProvider is assigned only through InitializeComponent, so this line must stay
			// after that call.
			pMyHelpProvider.HelpNamespace = FrmMain.pszHelpFile;
			// A second position listener on dvInventoryFG, separate from dvW, so the two views can
			// move independently.
			this.BindingContext[dvInventoryFG].PositionChanged += new System.EventHandler(dvInventoryFG_PositionChanged);

		}//End NEw

		/// <summary>
		/// Stores the new current row index of dvW. CurrencyManager.Position is -1 when the list is
		/// empty, so liItemRow can be -1 and must be checked before it is used as a row index.
		/// </summary>
		private void dvW_PositionChanged(object sender, System.EventArgs e)
		{
			liItemRow = this.BindingContext[dvW].Position;
		}

		/// <summary>
		/// Runs before the focused control sees the key. Only Escape on tab index 0 is intercepted;
		/// other keys, and Escape on any other tab, go straight to base handling.
		/// </summary>
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{


			if (keyData == System.Windows.Forms.Keys.Escape)
			{
				// SelectedIndex is -1 when no tab is selected, so that case also skips the focus
				// move.
				int i = tabControl1.SelectedIndex;
				if (i == 0)
				{
					// The flag is true only while Select() runs. Any Enter or focus event raised
					// synchronously by that call sees it as true, and it is false again once
					// Select returns.
					bpItemTabFocus = true;
					cboNoForPrint.Select();
					bpItemTabFocus = false;
				}
			}


			// The base result is returned even after Escape moves focus, so the key is not marked
			// handled here and normal Escape processing still happens.
			return base.ProcessCmdKey(ref msg, keyData);
		}//ProcessCmdKey

		#region Define local variable
		/// <summary>
		/// Created and shown in the constructor, and used to report construction progress.
		/// </summary>
		private FrmSplash frmSplash;
		private OdbcDataReader myOdbcDataReader;
		private System.Windows.Forms.ToolTip toolTip1 = new System.Windows.Forms.ToolTip();
		private LorveNiaEnum.RefreshToolbarText iRefreshToolbar_Text;
		private System.Drawing.Color iLeft, iTop;
		/// <summary>
		/// The list whose CurrencyManager drives liItemRow through dvW_PositionChanged.
		/// </summary>
		private DataView dvW;
		private DataRowView dv;
		/// <summary>
		/// Initialised here rather than in the constructor so it already exists when the
		/// constructor builds popup from it and hooks its grid and view events.
		/// </summary>
		private PopupDataGridUM popupDataGridUM = new PopupDataGridUM();
		/// <summary>
		/// Wraps popupDataGridUM; it is assigned in the constructor after InitializeComponent.
		/// </summary>
		private Popup popup;
		private GeneralPurpose generalPurpose = new GeneralPurpose();
		private bool bpFirst;
		private bool bpEdit;
		private bool bpAdd;
		private bool bpDelete;
		private double reAll, reAll2;
		private System.Boolean bpChange;
		private System.Boolean bpChange2;
		private System.Boolean bpChange3;
		private System.Boolean bpFormLoad;
		private Boolean bpChangeCell;
		private Boolean bpChangeCellSerial;
		private Boolean bpChangeMaster;
		private Boolean bpBeginData;
		private Boolean bpBeginDataSR;

		/// <summary>
		/// Holds dvW's current position as copied by dvW_PositionChanged, including -1 for an empty
		/// list.
		/// </summary>
		int liItemRow;
		/// <summary>
		/// The form size captured right after InitializeComponent in the constructor.
		/// </summary>
		int iWidth, iHeight;
		int iPost;
		int iRowHandle;
		int rNum;
		int iCrg_PDID;
		int iStkItemIDCen;
		int iWHIDCen;
		String sDocNo;
		String tDocNo;
		String sDocGID;
		String sDocPRNo;
		String sDocMO;
		String serviceLedger = "";
		String cenLedger = "";
		String saleLedger;
		private bool bpVat;
		private bool bpwriting;
		/// <summary>
		/// Raised only for the duration of the Escape focus jump in ProcessCmdKey.
		/// </summary>
		private bool bpItemTabFocus;
		private bool bpServicesTabFocus;

		/// <summary>
		/// These are non-generic ArrayLists that store object values, so every item read from them
		/// must be cast back to its real type.
		/// </summary>
		private ArrayList DfName = new ArrayList();
		private ArrayList Condition = new ArrayList();
		private ArrayList FindValue = new ArrayList();
		private ArrayList BFindValue = new ArrayList();
		private ArrayList EFindValue = new ArrayList();
		private ArrayList ServerIP = new ArrayList();
		private ArrayList Database = new ArrayList();
		private ArrayList DBUsername = new ArrayList();
		private ArrayList DBPassword = new ArrayList();
		private ArrayList ComPath = new ArrayList();
		private ArrayList ComUsername = new ArrayList();
		private ArrayList ComPassword = new ArrayList();
		private ArrayList Port = new ArrayList();
		private ArrayList tbCurr = new ArrayList();
		private ArrayList tbCurrName = new ArrayList();

		private ArrayList tbParam1 = new ArrayList();
		private ArrayList tbStkUM = new ArrayList();
		private ArrayList tbStkServUM = new ArrayList();
		private ArrayList tbStkGroup = new ArrayList();
		private ArrayList tbStkType = new ArrayList();
		private ArrayList tbWarehouse = new ArrayList();

		private System.Windows.Forms.DialogResult pResult;
		/// <summary>
		/// Both streams are owned by the form and disposed in Dispose when disposing is true.
		/// </summary>
		private MemoryStream stream = new MemoryStream();
		private MemoryStream stream1 = new MemoryStream();


		#endregion



		/// <summary>
		/// The standard dispose pattern: managed resources are released only when disposing is
		/// true, meaning Dispose was called rather than a finalizer. base.Dispose runs in both
		/// cases so the form's own handles are still freed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The streams are disposed before the components so that every field owned here is
				// released before the base form tears down.
				stream.Dispose();
				stream1.Dispose();
				// The following statement, components.Dispose, belongs to this if despite the
				// blank line, so it runs only when the container exists.
				if (components != null)

					components.Dispose();
			}
			base.Dispose(disposing);
		}


	}

}
