/*
 * Declares the fields of an MDI child form for purchase orders and runs its start-up. The
 * constructor shows a splash and calls DataBinding and LoadLabel. It then sets grid number formats
 * from FrmMain values and hooks row-position and popup events. Shared state lives in instance
 * fields, chiefly the data views, the popUM and popPOSO pickers, recIndex and many bool flags that
 * handlers set and read. Position changes on dvPOSO feed recIndex, the order-detail action reads
 * the current dvOrderDetail row to open the lot dialog or call ComputeOrder, and ProcessCmdKey
 * turns Escape on the first tab into a focus move to buttonCAdvCVendor. The field initializers
 * must finish before the constructor body, since it wraps popUM and popPOSO in popups and hooks
 * their grids.
 */
namespace LorveNia
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using AxShockwaveFlashObjects;
	using DataGridNetPlus.ColumnStyles; //DataGridNetPlus
	using static LorveNia.LorveNiaEnum;
    using System.Data.Odbc;
	using System.Data.SqlClient;
	using System.Data.Common;
    using System.Security.Cryptography;
    using System.IO;
	using SpreadsheetGear;//12.2
	using SpreadsheetGear.Drawing;//12.2
	using DevExpress.XtraCharts;
    using ICSharpCode.SharpZipLib.Zip;
    using DevExpress.XtraReports.UserDesigner;
    using DevExpress.XtraReports.UI;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.Utils;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraGrid.Views.Base;
	using DevExpress.XtraGrid.Views.Grid.ViewInfo;
	using DevExpress.XtraEditors.Controls;
	
	public partial class FrmPurchaseOrder : MDIForm
	{
		private const string COLUMN_SORT = "SortID";
		FrmSplash oFrmSplash;
		DevExpress.XtraReports.UI.XtraReport xtraReport;
		DbCommand dbCommandSelect;
		DbCommand dbCommandInsert;
		DbCommand dbCommandUpdate;
		DbCommand dbCommandDelete;
		OdbcDataReader DR;
		RefreshToolbarText rt;
		System.Drawing.Color ColorSave;
		System.Drawing.Color ColorClear;
		/// <summary>
		/// dvPOSO is the view whose current position recIndex mirrors; the constructor hooks its
		/// PositionChanged through the form's BindingContext.
		/// </summary>
		System.Data.DataView dvPOSO;
		System.Data.DataRowView drvPOSO;
		Popup popup;
		Popup popup1;
		/// <summary>
		/// The bool flags from here through blnFlagReceivedCancel have no initializer, so each
		/// starts false; handlers such as intColSwitchLoop set some of them to tell later steps
		/// what has already happened.
		/// </summary>
		bool blnFlagAddNew;
		bool blnFlagOrder;
		bool blnChangeID;
		bool blnSearchView;
		bool blnFlagClearControl;
		bool blnFlagShiftTab;
		bool blnFlagQtyConversion;
		bool blnFlagQtyFreeConversion;
		bool blnFlagQtyCalcAvg;
		bool blnFlagInsertRow;
		bool blnFlagDetailChanged;
		bool blnFlagLineDetailChanged;
		bool blnFlagReceiving;
		bool blnFlagReceived;
		bool blnFlagReceivedChanged;
		bool blnFlagBeginGridIS;
		bool blnFlagComputed;
		bool blnFlagUM;
		bool blnFlagPOSO;
		bool blnFlagReceivedAlready;
		bool blnFlagReceivedCancel;
		int intColPackage;
		int intColQty;
		int intFormHeight;
		int intFormWidth;
		int intColAmount;
		int intColPrice;
		/// <summary>
		/// Set by dvPOSO_PositionChanged to the position of dvPOSO's current row; it holds 0 until
		/// that event first fires.
		/// </summary>
		int recIndex;
		int intColConversion;
		double dblDiscPct;
		double dblDiscAmt;
		double dblAmountHome;
		double dblQty;
		double dblQtyBuy;
		double dblAmount;
		double dblConversionPO;
		string strUM;
		string strTax;
		string pXMLFile;
		string ServerName;
		DialogResult dlgResult;
		/// <summary>
		/// helpProvider and the control, grid and view fields down to repositoryItemMemoEdit1 have
		/// no initializer, so they stay null until assigned; those the constructor dereferences,
		/// such as helpProvider, Column35 and gridView8, must hold objects by the time it reaches
		/// them after DataBinding and LoadLabel, or a NullReferenceException follows.
		/// </summary>
		HelpProvider helpProvider;
		TabControl tabControl1;
		TabPage pageAdvSearch;
		TabPage pageViewEdit;
		AccPanel panelAdvSearch;
		Label labelAdvSearch1;
		Label labelAdvSearch2;
		Label labelAdvSearch3;
		Label labelAdvSearch4;
		CheckBox checkBox1;
		dsCommon dsCommon1;
		System.Data.DataView dvTerms;
		System.Data.DataView dataView1;
		System.Data.DataView dvShipVia;
		System.Data.DataView dvVendor;
		System.Data.DataView dvLocation;
		dsInventory dsInventory1;
		System.Data.DataView dvInventory;
		CheckBox checkBoxCAdvCOrder;
		GroupBox groupBox2;
		GroupBox groupBox3;
        TextBox textBoxCPrefix;
        TextBox textBoxCAdvCLocationID;
        TextBox textBoxCAdvCGroup;
        TextBox textBoxCSearch;
        TextBox textBoxCVendorID;
        TextBox textBoxCVendorName;
        TextBox textBoxCLocationID;
        ComboBox comboBoxCSearch;
        ComboBox comboBoxCAdvCTypeCode;
        ComboBox comboBoxCAdvCClass;
        TextBox textBoxCAddress1;
        TextBox textBoxCAddress2;
        TextBox textBoxCAddress3;
        TextBox textBoxCAddress4;
        TextBox textBoxCContact;
        TextBox textBoxCPhone;
        TextBox textBoxCFax;
		GroupBox groupBox4;
        TextBox textBoxCStorageLocation;
        TextBox textBoxCAdvCStorageLocation;
        ComboBox comboBoxCAdvCStatus;
        ComboBox comboBoxCAdvCSearch;
		TextBox textBoxCAdvCVendor;
		Label labelCTaxID2;
		Label labelCLocationID;
		Label labelCAdvCGroup;
		Label labelCSearch;
		Label labelCStorageLocation;
		Label labelCAdvCStorageLocation;
		Label labelCAdvCStatus;
		Label labelCAdvCSearch;
		Label labelCAdvCVendorID;
		Label labelCAdvCDateFrom;
		Label labelCAdvCDateTo;
		Label labelCAdvCClass;
		Label labelCAdvCTypeCode;
		Label labelCVendorID;
		Label labelCVendorName;
		DateTimePicker dateTimePickerCAdvCDateFrom;
		DateTimePicker dateTimePickerCAdvCDateTo;
		System.Data.DataView dvOrder;
		CheckBox checkBoxCStock;
		ComboBox comboBoxCTypeCode;
		CheckBox checkBoxCAdvCExact;
		Label labelCTypeCode;
		ComboBox comboBoxCTaxID2;
		TextBox textBoxCAdvCDescription;
		CheckBox checkBoxCTaxInclude;
		Label labelCAdvCDescription;
		ComboBox comboBoxCCurrency;
		ListBox listBoxCViewEdit;
		TabPage pageViewList;
		System.Data.DataView dvOrderDetail;
		Button buttonCViewEditLookup;
		TabPage pageDetail;
		Button buttonCViewEditExport;
		System.Data.DataView dvOrderS;
		System.Data.DataView dvRcvDetail;
		AccPanel panelDetail;
		System.Data.DataView dvUnit;
		DataGridNetPlus.DataGridNetPlus gridControl1;
		Button buttonCViewEditZero;
		DataGridNetPlus.DataGridNetPlusTableStyle Style1;
		DataGridComboBoxColumn Column15;
		DataGridComboBoxColumn Column16;
		DataGridComboBoxColumn Column17;
		System.Windows.Forms.DataGridTextBoxColumn Column31;
		System.Data.DataView dvPurchasePaid;
		Button buttonCViewEditProduct;
		ComboBox comboBox12;
		ComboBox comboBoxCAdvCPaidStatus;
        dsInventoryR dsInventoryR1;
        System.Data.DataView dvLotTransaction;
        System.Data.DataView dvLocationNumber;
        DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        DevExpress.XtraGrid.GridControl gridControl5;
        GridView gridView5;
        GridView gridView8;
        GridColumn Column33;
        GridColumn Column34;
        GridColumn Column35;
        GridColumn Column36;
        GridColumn Column37;
        GridColumn Column38;
        GridColumn Column39;
        GridColumn Column40;
        GridColumn Column41;
        GridColumn Column42;
        GridColumn Column43;
        GridColumn Column44;
        GridColumn Column45;
        RepositoryItemLookUpEdit Unit;
        RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        GridColumn colSortIS;
        GridColumn coll3Backward;
        GridColumn coll3Foreward;
        Button buttonCViewEditOrder;
        System.Data.DataView dvOrderDetailPO;
        TextBox textBoxCQty;
		TextBox textBoxCQtyOut;
        TextBox textBoxCTotal;
        TextBox textBoxCReceived;
        Label label6;
        Label label5;
        Label label7;
        Label label8;
        DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        DevExpress.XtraGrid.GridControl gridControl2;
        GridView gridView2;
        GridColumn gridColumn2;
        GridColumn gridColumn3;
        RepositoryItemTextEdit repositoryItemTextEdit1;
        GridColumn repositoryItem_colQty;
        GridColumn repositoryItem_colPOQty;
        GridColumn Column51;
        GridColumn gridColumn4;
        GridColumn gridColumn5;
        GridColumn gridColumn6;
        GridColumn gridColumn7;
        RepositoryItemButtonEdit repositoryItemButtonEdit1;
        GridColumn gridColumn8;
        RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        GridColumn gridColumn9;
        RepositoryItemTextEdit repositoryItemTextEdit2;
        GridColumn gridColumn10;
        RepositoryItemTextEdit repositoryItemTextEdit3;
        GridColumn gridColumn11;
        RepositoryItemDateEdit repositoryItemDateEdit1;
        GridColumn gridColumn12;
        RepositoryItemTextEdit repositoryItemTextEdit4;
        DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        DevExpress.XtraGrid.GridControl gridControl3;
        GridView gridView3;
        GridColumn gridColumn13;
        GridColumn gridColumn14;
        GridColumn gridColumn15;
        GridColumn gridColumn16;
        RepositoryItemButtonEdit repositoryItemButtonEdit2;
        GridColumn gridColumn17;
        RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        GridColumn gridColumn18;
        RepositoryItemTextEdit repositoryItemTextEdit5;
        GridColumn gridColumn19;
        RepositoryItemTextEdit repositoryItemTextEdit6;
        GridColumn colReceivedAll;
        RepositoryItemTextEdit repositoryItemTextEdit7;
        GridColumn colReceived;
        RepositoryItemTextEdit TextQuantityBac;
        GridColumn gridColumn20;
        RepositoryItemDateEdit repositoryItemDateEdit2;
        GridColumn gridColumn21;
        RepositoryItemTextEdit repositoryItemTextEdit8;
        GridColumn gridColumn22;
        RepositoryItemLookUpEdit repositoryItemLookUpEdit5;
        GridColumn gridColumn23;
        RepositoryItemLookUpEdit repositoryItemLookUpEdit6;
        GridPanel gridPanel1;
        DevExpress.XtraGrid.GridControl gridControl4;
        GridView gridView4;
        GridColumn gridColumn24;
        RepositoryItemLookUpEdit repositoryItemLookUpEdit7;
        GridColumn colBalanceBuy;
        GridColumn colBalance;
        GridColumn gridColumn25;
        GridColumn gridColumn26;
        RepositoryItemCalcEdit repositoryItemCalcEdit1;
        RepositoryItemCalcEdit repositoryItemCalcEdit2;
        RepositoryItemCalcEdit repositoryItemCalcEdit3;
        RepositoryItemCalcEdit repositoryItemCalcEdit4;
        RepositoryItemCalcEdit repositoryItemCalcEdit5;
        RepositoryItemCalcEdit repositoryItemCalcEdit6;
        RepositoryItemCalcEdit repositoryItemCalcEdit7;
        GridColumn colJobNumber;
        RepositoryItemLookUpEdit LotNumberRepo;
		ContextMenuStrip contextGridMenu;
		ToolStripMenuItem removeTermstoolStripMenuItem;
		TextBox textBoxCMemo;
        ComboBox comboBox1;
		DevExpress.XtraGrid.Columns.GridColumn repoItemNote;
        IContainer components;
		System.Data.DataView dataView3;//POL
		Button buttonCViewEditDetail;
		GridPanel gridPanel2;
		System.Data.DataView AutoCostdataView1;
        DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        DevExpress.XtraEditors.SplitContainerControl splitContainerControl3;
        GridColumn gridColumn27;
        GridColumn gridColumn28;
        Label labelCLock;
		DateTimePicker dateTimePickerCLock;
		TextBox textBoxCLock;
		ToolStripMenuItem toolStripMenuItem4;
		GridColumn gridColumn1;
		DevExpress.XtraEditors.ButtonEdit buttonCAdvCVendor;
		System.Data.DataView dataView4;
		System.Data.DataView dvLocNumber;
		GridColumn gridColumn29;
		RepositoryItemDateEdit repositoryItemDateEdit;
		GridColumn gridColumn30;
		RepositoryItemDateEdit repositoryItemDateEditLock;
		GridPanel gridPanel3;
		ContextMenuStrip contextMenuStrip1;
		ToolStripMenuItem toolStripMenuItem1;
		ToolStripMenuItem toolStripMenuItem2;
		System.Data.DataView dvControl;
		RepositoryItemCustomGridLookUpEdit repositoryItemCustomGridLookUpEdit1;
		CustomGridView customGridView1;
		GridColumn SortID;
		GridColumn gridColumn31;
		GridColumn gridColumn32;
		ToolStripMenuItem toolStripMenuItem3;
		TabPage pageHistory;
		DevExpress.XtraEditors.SplitContainerControl splitContainerControl5;
		DateTimePicker dateTimePickerCHistoryFrom;
		Label labelCHistoryFrom;
		DateTimePicker dateTimePickerCHistoryTo;
		Label labelCHistoryTo;
		Button buttonCHistoryRefresh;
		DevExpress.XtraGrid.GridControl gridControl6;
		GridView gridView6;
		GridColumn gridColumn33;
		GridColumn gridColumn34;
		GridColumn gridColumn35;
		GridColumn gridColumn36;
		GridColumn gridColumn37;
		GridColumn gridColumn38;
		RepositoryItemLookUpEdit repositoryItemLookUpEdit8;
		GridColumn gridColumn39;
		GridColumn gridColumn40;
		GridColumn gridColumn41;
		GridColumn gridColumn42;
		GridColumn gridColumn43;
		GridColumn gridColumn44;
		GridColumn gridColumn45;
		GridColumn gridColumn46;
		RepositoryItemLookUpEdit repositoryItemLookUpEdit9;
		GridColumn gridColumn47;
		GridColumn gridColumn48;
		System.Data.DataView dataView5;//Inventory
		RepositoryItemLookUpEdit repositoryItemLookUpEdit10;
		GridColumn gridColumn49;
		GridColumn gridColumn50;
		RepositoryItemLookUpEdit repositoryItemLookUpEdit11;
		DevExpress.XtraGrid.Columns.GridColumn colExchangeRate;
		RepositoryItemLookUpEdit repositoryItemLookUpEdit12;
		DateTimePicker dateTimePicker1;
		Label label1;
		Label label2;
		DateTimePicker dateTimePicker2;
		Label label3;
		Label label4;
		ComboBox comboBoxCAdvCUser;
		ComboBox comboBoxCAdvCLevel;
		PictureBox pictureBox1;
		TabPage pageSpreadsheet;
		DevExpress.XtraEditors.SplitContainerControl splitContainerControl4;
		Label labelCSpreadsheet;
		SpreadsheetGear.Windows.Forms.WorkbookView workbookView1;
		SpreadsheetGear.Windows.Forms.FormulaBar formulaBar1;
		Button buttonCSpreadsheetExport;
        System.Data.DataView dataView6; // PR close PO
        System.Data.DataView dataView7;
        GridColumn gridColumn51;
        GridColumn gridColumn52;
        GridColumn gridColumn53;
        GridColumn gridColumn54;
        GridColumn gridColumn55;
        RepositoryItemTextEdit repositoryItemTextEdit9;
        RepositoryItemTextEdit repositoryItemTextEdit10;
        RepositoryItemMemoEdit repositoryItemMemoEdit1;
		bool blnFlagBeginGrid;
		string strFileName;
		bool blnFlagRowChanged;
		GridHitInfo hitInfo;
		bool blnFlagMouseDown;
		bool blnFlagEditing;
		ErrorProvider EP = new ErrorProvider();
		DbProviderClass DB = new DbProviderClass();
		/// <summary>
		/// Twenty-four ODBC commands, a select, insert, update and delete for each of six groups:
		/// terms, ship-via, vendor, location, PO and PO detail. Each is created empty here, with no
		/// connection and no command text, so both must be given before it is executed.
		/// </summary>
		OdbcCommand odbcCmdSelectMasterTerms = new OdbcCommand();
		OdbcCommand odbcCmdInsertMasterTerms = new OdbcCommand();
		OdbcCommand odbcCmdUpdateMasterTerms = new OdbcCommand();
		OdbcCommand odbcCmdDeleteMasterTerms = new OdbcCommand();
		OdbcCommand odbcCmdSelectMasterShipVia = new OdbcCommand();
		OdbcCommand odbcCmdInsertMasterShipVia = new OdbcCommand();
		OdbcCommand odbcCmdUpdateMasterShipVia = new OdbcCommand();
		OdbcCommand odbcCmdDeleteMasterShipVia = new OdbcCommand();
		OdbcCommand odbcCmdSelectMasterVendor = new OdbcCommand();
		OdbcCommand odbcCmdInsertMasterVendor = new OdbcCommand();
		OdbcCommand odbcCmdUpdateMasterVendor = new OdbcCommand();
		OdbcCommand odbcCmdDeleteMasterVendor = new OdbcCommand();
		OdbcCommand odbcCmdSelectMasterLocation = new OdbcCommand();
		OdbcCommand odbcCmdInsertMasterLocation = new OdbcCommand();
		OdbcCommand odbcCmdUpdateMasterLocation = new OdbcCommand();
		OdbcCommand odbcCmdDeleteMasterLocation = new OdbcCommand();
		OdbcCommand odbcCmdSelectMasterPO = new OdbcCommand();
		OdbcCommand odbcCmdInsertMasterPO = new OdbcCommand();
		OdbcCommand odbcCmdUpdateMasterPO = new OdbcCommand();
		OdbcCommand odbcCmdDeleteMasterPO = new OdbcCommand();
		OdbcCommand odbcCmdSelectMasterPODetail = new OdbcCommand();
		OdbcCommand odbcCmdInsertMasterPODetail = new OdbcCommand();
		OdbcCommand odbcCmdUpdateMasterPODetail = new OdbcCommand();
		OdbcCommand odbcCmdDeleteMasterPODetail = new OdbcCommand();
		/// <summary>
		/// Both tables start with no columns and no rows; a schema has to be added or loaded before
		/// anything is bound to them.
		/// </summary>
		System.Data.DataTable dtTerms = new System.Data.DataTable();
		System.Data.DataTable dtShipVia = new System.Data.DataTable();
		ToolTip toolTip = new ToolTip();
		/// <summary>
		/// The pickers are built here, before the constructor body, because the constructor wraps
		/// popUM in popup and popPOSO in popup1 and hooks their grid events; a null at that point
		/// would throw.
		/// </summary>
		PopupDataGridUM popUM = new PopupDataGridUM();
		PopupDataGridPOSO popPOSO = new PopupDataGridPOSO();
		GeneralPurpose GP = new GeneralPurpose();
		/// <summary>
		/// Starts true, unlike the other bool flags, which begin false.
		/// </summary>
		bool blnFlagLoad = true;
		/// <summary>
		/// dblConversion starts at 1 while dblConversionPO and the other double fields start at 0.
		/// </summary>
		double dblConversion = 1d;
		/// <summary>
		/// strWordKey must be static or const, because a field initializer cannot read instance
		/// members. This runs before the constructor body.
		/// </summary>
		string strMessage = FrmMain.GetWord(strWordKey);
		/// <summary>
		/// Both start as empty strings rather than null, so string methods called on them work
		/// before anything assigns them.
		/// </summary>
		string strSearch = "";
		string strCondition = "";
		/// <summary>
		/// Twenty-eight lists, arrayList1 through arrayList28, each created empty for every form
		/// instance; arrayList29 to arrayList31 follow after intSequence. ArrayList stores object,
		/// so items must be cast when read back.
		/// </summary>
		ArrayList arrayList1 = new ArrayList();
		ArrayList arrayList2 = new ArrayList();
		ArrayList arrayList3 = new ArrayList();
		ArrayList arrayList4 = new ArrayList();
		ArrayList arrayList5 = new ArrayList();
		ArrayList arrayList6 = new ArrayList();
		ArrayList arrayList7 = new ArrayList();
		ArrayList arrayList8 = new ArrayList();
		ArrayList arrayList9 = new ArrayList();
		ArrayList arrayList10 = new ArrayList();
		ArrayList arrayList11 = new ArrayList();
		ArrayList arrayList12 = new ArrayList();
		ArrayList arrayList13 = new ArrayList();
		ArrayList arrayList14 = new ArrayList();
		ArrayList arrayList15 = new ArrayList();
		ArrayList arrayList16 = new ArrayList();
		ArrayList arrayList17 = new ArrayList();
		ArrayList arrayList18 = new ArrayList();
		ArrayList arrayList19 = new ArrayList();
		ArrayList arrayList20 = new ArrayList();
		ArrayList arrayList21 = new ArrayList();
		ArrayList arrayList22 = new ArrayList();
		ArrayList arrayList23 = new ArrayList();
		ArrayList arrayList24 = new ArrayList();
		ArrayList arrayList25 = new ArrayList();
		ArrayList arrayList26 = new ArrayList();
		ArrayList arrayList27 = new ArrayList();
		ArrayList arrayList28 = new ArrayList();
		/// <summary>
		/// Both streams start empty at position 0; after writing, Position has to be set back to 0
		/// before the same stream is read.
		/// </summary>
		MemoryStream memoryStream1 = new MemoryStream();
		MemoryStream memoryStream2 = new MemoryStream();
		int intSequence = 1;
		ArrayList arrayList29 = new ArrayList();
		ArrayList arrayList30 = new ArrayList();
		ArrayList arrayList31 = new ArrayList();

        #region Constructor
		/// <summary>
		/// Field initializers have already created popUM, popPOSO, DB and the other fields by the
		/// time this body runs. The splash is shown before DataBinding, so it is on screen during
		/// the slow load.
		/// </summary>
		public FrmPurchaseOrder()
		{
			// The splash is created and shown before any data work, and oFrmSplash keeps the
			// reference so later steps can update and refresh it.
			oFrmSplash = new FrmSplash();
			oFrmSplash.Show();
			// DoEvents lets the splash paint before DataBinding takes over the UI thread. Without
			// it the splash can stay blank until loading ends.
			System.Windows.Forms.Application.DoEvents();
			// piProgress is static on FrmSplash. Refresh repaints the splash so the new value
			// shows while this thread is still busy.
			FrmSplash.piProgress = 5;
			oFrmSplash.Refresh(); 
			// DataBinding runs while the splash reads 5; the bar only moves to 10 after LoadLabel
			// and the size capture.
			DataBinding();
			LoadLabel();
			// Properties 
			this.BackColor = FrmMain.pcSkillColor;
			// Width and Height are read after DataBinding and LoadLabel have run, so they hold the
			// size those steps leave.
			intFormWidth = this.Width;
			intFormHeight = this.Height;
			// Progress reaches 10 only after the form size is captured, and the formatting and
			// event wiring below run with the splash still at 10.
			FrmSplash.piProgress = 10;
			oFrmSplash.Refresh();
			
			//Format Display Value
			Column35.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			// The whole-number format pszNumberF0 goes to Column35, 36, 37, 39 and 40 (Column38 is
			// left out), to both coll3 columns and to colBalanceBuy.
			Column36.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			Column37.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			Column39.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			Column40.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			coll3Backward.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			coll3Foreward.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			colBalanceBuy.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			// colBalance alone gets pszNumberF rather than pszNumberF0. The group summaries that
			// follow index GroupSummary 0, 1 and 2, so gridView8 must already hold at least three
			// summary items or the indexer throws.
			colBalance.DisplayFormat.FormatString = FrmMain.pszNumberF;
			((GridSummaryItem) this.gridView8.GroupSummary[0]).DisplayFormat = strLine + FrmMain.pszNumberF0 + strLineUnit;
			((GridSummaryItem) this.gridView8.GroupSummary[1]).DisplayFormat = strLine + FrmMain.pszNumberF0 + strLineUnit;
			((GridSummaryItem) this.gridView8.GroupSummary[2]).DisplayFormat = strLine + FrmMain.pszNumberF0 + strLineUnit;
            // HelpProvider opens this file when F1 is pressed on a control that has help set
            // through it.
            helpProvider.HelpNamespace = FrmMain.pszHelpFile;
			// The handler hangs on the CurrencyManager for dataView1, so it fires when the current
			// row moves, not when row values are edited.
			this.BindingContext[this.dataView1].PositionChanged += new System.EventHandler(dataView1_PositionChanged);
			// Only popup1 is made resizable; popup keeps its default sizing.
			popup =		new Popup(popUM);
			popup1 =	new Popup(popPOSO);
			popup1.Resizable = true;
			// repositoryItem_colQty, repositoryItem_colPOQty, colReceivedAll and colReceived all
			// get the whole-number format.
			repositoryItem_colQty.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			// Column51 is the only column here given pszNumberF000.
			Column51.DisplayFormat.FormatString = FrmMain.pszNumberF000;
			repositoryItem_colPOQty.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			colReceivedAll.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			colReceived.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			// Keeps recIndex in step with the current row of dvPOSO.
			this.BindingContext[dvPOSO].PositionChanged += new System.EventHandler(dvPOSO_PositionChanged);
			// Key handlers go on the popup grid views, while double-click goes on the grid
			// controls that host them.
			popUM.viewPopup.KeyDown += new KeyEventHandler(gridView_KeyDownPopUM);
			popUM.gridPopup.DoubleClick += new EventHandler(gridView_DoubleClickPopUM);
			popPOSO.gridView1.KeyDown += new KeyEventHandler(gridView_KeyDownPopPOSO);
			// popPOSO exposes its grid as gridView1 and gridControl1, while popUM uses viewPopup
			// and gridPopup; each popup gets its own handler pair, so keys and double-clicks in
			// one picker never reach the other's handler.
			popPOSO.gridControl1.DoubleClick += new EventHandler(gridView_DoubleClickPopPOSO);
		}
		#endregion

		/// <summary>
		/// recIndex becomes -1 when dvPOSO has no current row, so code reading it must allow for
		/// -1.
		/// </summary>
		private void dvPOSO_PositionChanged(Object sender, System.EventArgs e)
		{
			// Position comes from the CurrencyManager that the form's BindingContext keeps for
			// dvPOSO, so it matches the row shown by any control bound to dvPOSO through that same
			// context.
			recIndex = this.BindingContext[this.dvPOSO].Position;
		}
		/// <summary>
		/// Order-detail action. On the package column for track type A or B lines it opens the
		/// lot-number dialog. Otherwise it goes back to the first tab and recomputes the order.
		/// </summary>
		private void intColSwitchLoop(System.Object sender, System.EventArgs e)
		{
			// Reads the current row through the same BindingContext that bound controls use, so
			// Index counts rows of dvOrderDetail in its current sort and filter order, not in the
			// order of the underlying table.
			var Index = this.BindingContext[this.dvOrderDetail].Position;
			// A position of -1 means dvOrderDetail has no current row. Nothing is opened or
			// computed then.
			if (Index == -1)
				return;
			// The test uses the PackageTemp name from the PackageHeader schema, while the track
			// type and detail columns come from the PurchaseOrderDetail schema. When the focused
			// column's field name differs, control goes straight to the tab switch and recompute.
			if (gridView8.FocusedColumn.FieldName == Schema.MSCM.PackageHeader.strColumn.PackageTemp)
			{
				// Only track types A and B open the lot dialog. Other lines on the package column
				// fall through to the recompute below.
				if (dvOrderDetail[Index][Schema.MSCM.PurchaseOrderDetail.strColumn.TrackType].ToString() == Schema.MSCM.PurchaseOrderDetail.strValue.TrackTypeA
					|| dvOrderDetail[Index][Schema.MSCM.PurchaseOrderDetail.strColumn.TrackType].ToString() == Schema.MSCM.PurchaseOrderDetail.strValue.TrackTypeB)
				{
					// The using block disposes the dialog once the modal ShowDialog returns.
					using (FrmLotNumber Form = new FrmLotNumber())
					{
						// The dialog is loaded with the line's PurchaseOrderDetailTemp value and
						// 0.
						Form.LoadData(dvOrderDetail[Index][Schema.MSCM.PurchaseOrderDetail.strColumn.PurchaseOrderDetailTemp].ToString(), 0);
						// ShowDialog with this as owner blocks until the dialog closes and keeps
						// it above this form; its DialogResult is not read.
						Form.ShowDialog(this);
					}
					// Returning here skips ComputeOrder and the flag updates. Viewing lot numbers
					// leaves totals, blnFlagOrder and blnFlagComputed as they were.
					return;
				}
			}
			// The flags are set after ComputeOrder, so ComputeOrder still sees their previous
			// values.
			tabControl1.SelectedIndex = 0;
			ComputeOrder();
			blnFlagOrder = true; 
			blnFlagComputed = true;
        }
       
		/// <summary>
		/// ProcessCmdKey runs before the focused control's own key handling, so Escape reaches this
		/// switch even when a grid cell or text box holds focus.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// keyData is cast to int, so Escape matches only with no modifier keys. Shift+Escape
			// or Ctrl+Escape carry modifier bits and fall through.
			switch ((int) keyData)
			{
				case (int) Keys.Escape:
					// Escape moves focus only on the first tab. On other tabs it does nothing
					// here.
					if (tabControl1.SelectedIndex == 0)
					{
						// blnFlagBeginGrid is true only while focus moves to buttonCAdvCVendor.
						// Handlers run by that focus change can tell it apart from a user move,
						// and it is reset right after.
						blnFlagBeginGrid = true;
						// If focus is already on buttonCAdvCVendor, no focus change takes place,
						// and the flag is set and cleared with nothing observing it.
						buttonCAdvCVendor.Select();
						blnFlagBeginGrid = false;
					}
					// Any key other than an unmodified Escape skips the case body and goes
					// straight to the base call.
					break;
			}			
			// The base method is always called, so this override never consumes Escape. The form's
			// default key handling still runs.
			return base.ProcessCmdKey (ref msg, keyData);
		}                
    }
}
