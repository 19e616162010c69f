using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

/// <summary>
/// AccountReportForm's constructor and designer code: the creation of the controls, views, lists
/// and commands its pieces use (without their layout and captions), the data sets whose tables
/// LoadReportData loads, the drop-down lists of its two grid hosts, and the events its handlers are
/// made for. Its other steps are in AccountReportForm.Join.cs.
/// </summary>
public partial class AccountReportForm : BaseForm
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.Label label18;
    private System.Windows.Forms.Label label24;
    private System.Windows.Forms.Label label28;
    private System.Windows.Forms.Label label29;
    private System.Windows.Forms.Label label30;
    private System.Windows.Forms.Label label33;
    private System.Windows.Forms.Label label36;
    private System.Windows.Forms.Label label51;
    private System.Windows.Forms.Label defaultAccountLabel;
    private System.Windows.Forms.TextBox textBox1;
    private System.Windows.Forms.TextBox textBox4;
    private System.Windows.Forms.TextBox textBox13;
    private System.Windows.Forms.TextBox textBox20;
    private System.Windows.Forms.TextBox textBox21;
    private System.Windows.Forms.TextBox textBox24;
    private System.Windows.Forms.TextBox textBox31;
    private System.Windows.Forms.TextBox textBox32;
    private System.Windows.Forms.TextBox textBox33;
    private System.Windows.Forms.TextBox textBox34;
    private System.Windows.Forms.TextBox textBox35;
    private System.Windows.Forms.TextBox textBox39;
    private System.Windows.Forms.Button button3;
    private System.Windows.Forms.Button button4;
    private System.Windows.Forms.Button button16;
    private System.Windows.Forms.Button button24;
    private System.Windows.Forms.Button saveButton;
    private System.Windows.Forms.CheckBox checkBox1;
    private System.Windows.Forms.CheckBox checkBoxClose;
    private System.Windows.Forms.ComboBox comboBox2;
    private System.Windows.Forms.ComboBox comboBox3;
    private System.Windows.Forms.ComboBox comboBox4;
    private System.Windows.Forms.ComboBox comboBox6;
    private System.Windows.Forms.ComboBox comboBox7;
    private System.Windows.Forms.ComboBox comboBox8;
    private System.Windows.Forms.ComboBox comboBox12;
    private System.Windows.Forms.ComboBox comboBox14;
    private System.Windows.Forms.ComboBox comboBox15;
    private System.Windows.Forms.ComboBox comboBox16;
    private System.Windows.Forms.ComboBox comboBox20;
    private System.Windows.Forms.ComboBox fromCombo;
    private System.Windows.Forms.ComboBox groupCombo;
    private System.Windows.Forms.ComboBox exportModeBox;
    private System.Windows.Forms.ComboBox openingCombo;
    private System.Windows.Forms.ComboBox secondaryCombo1;
    private System.Windows.Forms.ComboBox secondaryCombo2;
    private System.Windows.Forms.ComboBox defaultAccountCombo;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit accountLookup;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit accountLookupA;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit accountLookupB;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit accountLookupC;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit currencyLookup;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit currencyLookupB;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit currencyLookupC;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit noteLookup;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit notesLookupB;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rateLookupA;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rateLookupB;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
    private DevExpress.XtraEditors.LookUpEdit customerLookup;
    private System.Windows.Forms.DateTimePicker dateTimePicker1;
    private System.Windows.Forms.DateTimePicker dateTimePicker2;
    private System.Windows.Forms.DateTimePicker dateTimePicker3;
    private System.Windows.Forms.DateTimePicker dateTimePicker5;
    private System.Windows.Forms.DateTimePicker dateTimePicker6;
    private System.Windows.Forms.DateTimePicker endDateSummary;
    private System.Windows.Forms.DateTimePicker periodEndPicker;
    private System.Windows.Forms.DateTimePicker rangeStartPicker;
    private System.Windows.Forms.DateTimePicker rangeEndPicker;
    private System.Windows.Forms.DateTimePicker compareStartPicker;
    private System.Windows.Forms.DateTimePicker compareEndPicker;
    private System.Windows.Forms.DateTimePicker valueDatePicker;
    private System.Windows.Forms.DateTimePicker asOfPicker;
    private System.Windows.Forms.DateTimePicker defaultDatePicker;
    private System.Windows.Forms.DateTimePicker datePicker;
    private System.Windows.Forms.DateTimePicker toDatePicker;
    private DevExpress.XtraGrid.Views.Grid.GridView auxGridViewA;
    private DevExpress.XtraGrid.Views.Grid.GridView auxGridViewB;
    private DevExpress.XtraGrid.Views.Grid.GridView balanceGridView;
    private DevExpress.XtraGrid.Views.Grid.GridView currencyGridView;
    private DevExpress.XtraGrid.Views.Grid.GridView detailGridView;
    private DevExpress.XtraGrid.Views.Grid.GridView historyGridView;
    private DevExpress.XtraGrid.Views.Grid.GridView mainGridView;
    private DevExpress.XtraGrid.Views.Grid.GridView notesGridView;
    private DevExpress.XtraGrid.Views.Grid.GridView periodGridView;
    private DevExpress.XtraGrid.Views.Grid.GridView rateGridView;
    private DevExpress.XtraGrid.Views.Grid.GridView secondaryGridView;
    private DevExpress.XtraGrid.Views.Grid.GridView summaryGridView;
    private DevExpress.XtraGrid.Views.Grid.GridView summaryGridViewB;
    private DevExpress.XtraGrid.Views.Grid.GridView totalsGridView;
    private DevExpress.XtraGrid.GridControl gridControl;
    private DevExpress.XtraGrid.Columns.GridColumn captionColumn;
    private DevExpress.XtraGrid.Columns.GridColumn valueColumn;
    private DevExpress.XtraGrid.Columns.GridColumn headerColumn;
    private DevExpress.XtraGrid.Columns.GridColumn detailColumn;
    private DevExpress.XtraTab.XtraTabPage firstTabPage;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
    private DevExpress.XtraTab.XtraTabPage thirdTabPage;
    private DevExpress.XtraTab.XtraTabPage fourthTabPage;
    private DevExpress.XtraTab.XtraTabPage tabPage1;
    private DevExpress.XtraTab.XtraTabPage detailTab;
    private DevExpress.XtraEditors.SplitContainerControl splitContainer;
    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl3;
    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl4;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Panel salesInfoPage;
    private System.Windows.Forms.Panel progressPanel;
    private System.Windows.Forms.ToolStripMenuItem MNToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem groupMenuItem;
    private System.Windows.Forms.HelpProvider helpProvider;
    private LorveNia.FrmSplash progressForm;
    private string captionStart;
    private string captionCurrency;
    private string captionHeaderFrom;
    private string captionHeaderTo;
    private string captionDebit;
    private string captionCredit;
    private string captionIncome;
    private string captionRevenue;
    private string captionExpense;
    private string captionBalance;
    private string captionNote;
    private string captionOpening;
    private string captionEnd;
    private string captionTotal;
    private string captionSubtotal;
    private string captionClosing;
    private string captionRate;
    private string captionAmount;
    private string defaultAccountCode;
    private string defaultAccountName;
    private string batchCode;
    private string headerCaption;
    private string headerCaptionAlt;
    private string periodFilterA;
    private string periodFilterB;
    private string periodFilterC;
    private string periodFilterD;
    private System.Collections.ArrayList accountList;
    private System.Collections.ArrayList closingList;
    private System.Collections.ArrayList creditList;
    private System.Collections.ArrayList creditListCopy;
    private System.Collections.ArrayList currencyItems;
    private System.Collections.ArrayList currencyList;
    private System.Collections.ArrayList currencyListCopy;
    private System.Collections.ArrayList debitList;
    private System.Collections.ArrayList debitListCopy;
    private System.Collections.ArrayList defaultAccounts;
    private System.Collections.ArrayList defaultAccountsCopy;
    private System.Collections.ArrayList noteList;
    private System.Collections.ArrayList openingItems;
    private System.Collections.ArrayList openingItemsCopy;
    private System.Collections.ArrayList periodList;
    private System.Collections.ArrayList periodListCopy;
    private System.Collections.ArrayList rateListB;
    private System.Collections.ArrayList revenueList;
    private System.Collections.ArrayList revenueListB;
    private System.Collections.ArrayList revenueListC;
    private System.Collections.ArrayList sourceList;
    private System.Collections.ArrayList statusList;
    private System.Collections.ArrayList typeList;
    private System.Collections.ArrayList typeListB;
    private System.Data.DataView accountsSourceView;
    private System.Data.DataView accountsView;
    private System.Data.DataView currencyView;
    private System.Data.DataView customersView;
    private System.Data.DataView detailView;
    private System.Data.DataView filteredView;
    private System.Data.DataView gridSourceView;
    private System.Data.DataView headerView;
    private System.Data.DataView openingView;
    private System.Data.DataView outstandingView;
    private System.Data.DataView printView;
    private System.Data.DataView returnsView;
    private System.Data.DataView selectedView;
    private System.Data.DataView sortableView;
    private System.Data.DataView sortedDetailView;
    private System.Data.DataTable detailTable;
    private System.Data.DataTable tableClone;
    private System.Data.Odbc.OdbcCommand checkCommand;
    private System.Data.Odbc.OdbcCommand openCommand;
    private System.Data.Odbc.OdbcCommand updateCommand;
    private System.Data.Odbc.OdbcCommand taxRateCommand;
    private System.Data.Odbc.OdbcCommand groupCommand;
    private System.Data.Odbc.OdbcDataReader groupReader;
    private System.Data.Common.DbConnection connection;
    private System.Data.Common.DbCommand command;
    private bool categoryClicked;
    private bool dataLoaded;
    private bool detailMode;
    private bool formBusy;
    private bool hasPendingChanges;
    private bool inputTouched;
    private bool isAdding;
    private bool isSaving;
    private bool mouseMarked;
    private bool refreshPending;
    private bool trackChanges;
    private int defaultRowIndex;
    private int reportType;
    private int savedWidth;
    private int savedHeight;
    private double exchangeRate;
    private System.Drawing.Color formBackColor;
    private System.Drawing.Color closeButtonBackColor;
    private MenuCommands.ViewMode viewMode;
    private MenuCommands.ViewMode currentViewMode;
    private DevExpress.XtraEditors.LookUpEdit filterControlA;
    private DevExpress.XtraEditors.LookUpEdit filterControlB;
    private DevExpress.XtraEditors.LookUpEdit filterControlC;
    private DevExpress.XtraEditors.LookUpEdit filterControlD;
    private DevExpress.XtraEditors.LookUpEdit filterControlE;
    private DevExpress.XtraTab.XtraTabControl tabControl;
    private AccountCodeEdit buttonEdit1;
    private GridListHost leftGridHost;
    private GridListHost rightGridHost;
    private GridListPopup layoutStateMain;
    private GridListPopup layoutStateSub;
    private AccountReportData reportData;
    private AccountData accountData;
    private StockReport mainForm;
    private ReportLineBuffer ReportBuffer;
    /// <summary>The helpers of this version's screens; FormHelpers is the same object under its other name.</summary>
    private AmountFormatter formHelpers = new AmountFormatter();
    private AmountFormatter FormHelpers { get { return formHelpers; } }
    /// <summary>The provider factory of MainForm's connection, which makes the report's own connection and command.</summary>
    private System.Data.Common.DbProviderFactory dbFactory = MainForm.ProviderFactory;
    /// <summary>The codes (CodeTable), found by their code as LoadReportData sorts them.</summary>
    private DataView codeTableView { get { return reportData.CodeTable.DefaultView; } }
    /// <summary>The grid views, each shown in a grid of its own.</summary>
    private GridView[] gridViews;
    private Timer refreshTimer;

    public AccountReportForm()
    {
        progressForm = new LorveNia.FrmSplash();
        progressForm.Show();
        Application.DoEvents();
        LorveNia.FrmSplash.piProgress = 5;
        progressForm.Refresh();
        InitializeComponent();
        if (MainForm.UseCache)
        {
            RightToLeftLayout = true;
            tabControl.RightToLeftLayout = true;
        }
        // Which of MainForm's two entries opened the screen (1 or 2), as MainForm sets it just before.
        reportType = MainForm.LastViewKind;
        this.BackColor = MainForm.ControlDarkColor;
        savedWidth = this.Width;
        savedHeight = this.Height;
        // The controls' layout is recorded for the designed size, so that ArrangeLayout can lay
        // them out again for the form's size (as the other screens' caption step does).
        formHelpers.ApplyLanguageLayout(this, savedWidth, savedHeight);
        LorveNia.FrmSplash.piProgress = 10;
        progressForm.Refresh();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            formHelpers.Dispose();
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.label1 = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.label5 = new System.Windows.Forms.Label();
        this.label6 = new System.Windows.Forms.Label();
        this.label7 = new System.Windows.Forms.Label();
        this.label8 = new System.Windows.Forms.Label();
        this.label9 = new System.Windows.Forms.Label();
        this.label11 = new System.Windows.Forms.Label();
        this.label12 = new System.Windows.Forms.Label();
        this.label13 = new System.Windows.Forms.Label();
        this.label16 = new System.Windows.Forms.Label();
        this.label18 = new System.Windows.Forms.Label();
        this.label24 = new System.Windows.Forms.Label();
        this.label28 = new System.Windows.Forms.Label();
        this.label29 = new System.Windows.Forms.Label();
        this.label30 = new System.Windows.Forms.Label();
        this.label33 = new System.Windows.Forms.Label();
        this.label36 = new System.Windows.Forms.Label();
        this.label51 = new System.Windows.Forms.Label();
        this.defaultAccountLabel = new System.Windows.Forms.Label();
        this.textBox1 = new System.Windows.Forms.TextBox();
        this.textBox4 = new System.Windows.Forms.TextBox();
        this.textBox13 = new System.Windows.Forms.TextBox();
        this.textBox20 = new System.Windows.Forms.TextBox();
        this.textBox21 = new System.Windows.Forms.TextBox();
        this.textBox24 = new System.Windows.Forms.TextBox();
        this.textBox31 = new System.Windows.Forms.TextBox();
        this.textBox32 = new System.Windows.Forms.TextBox();
        this.textBox33 = new System.Windows.Forms.TextBox();
        this.textBox34 = new System.Windows.Forms.TextBox();
        this.textBox35 = new System.Windows.Forms.TextBox();
        this.textBox39 = new System.Windows.Forms.TextBox();
        this.button3 = new System.Windows.Forms.Button();
        this.button4 = new System.Windows.Forms.Button();
        this.button16 = new System.Windows.Forms.Button();
        this.button24 = new System.Windows.Forms.Button();
        this.saveButton = new System.Windows.Forms.Button();
        this.checkBox1 = new System.Windows.Forms.CheckBox();
        this.checkBoxClose = new System.Windows.Forms.CheckBox();
        this.comboBox2 = new System.Windows.Forms.ComboBox();
        this.comboBox3 = new System.Windows.Forms.ComboBox();
        this.comboBox4 = new System.Windows.Forms.ComboBox();
        this.comboBox6 = new System.Windows.Forms.ComboBox();
        this.comboBox7 = new System.Windows.Forms.ComboBox();
        this.comboBox8 = new System.Windows.Forms.ComboBox();
        this.comboBox12 = new System.Windows.Forms.ComboBox();
        this.comboBox14 = new System.Windows.Forms.ComboBox();
        this.comboBox15 = new System.Windows.Forms.ComboBox();
        this.comboBox16 = new System.Windows.Forms.ComboBox();
        this.comboBox20 = new System.Windows.Forms.ComboBox();
        this.fromCombo = new System.Windows.Forms.ComboBox();
        this.groupCombo = new System.Windows.Forms.ComboBox();
        this.exportModeBox = new System.Windows.Forms.ComboBox();
        this.openingCombo = new System.Windows.Forms.ComboBox();
        this.secondaryCombo1 = new System.Windows.Forms.ComboBox();
        this.secondaryCombo2 = new System.Windows.Forms.ComboBox();
        this.defaultAccountCombo = new System.Windows.Forms.ComboBox();
        this.accountLookup = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        this.accountLookupA = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        this.accountLookupB = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        this.accountLookupC = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        this.currencyLookup = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        this.currencyLookupB = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        this.currencyLookupC = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        this.noteLookup = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        this.notesLookupB = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        this.rateLookupA = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        this.rateLookupB = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        this.repositoryItemLookUpEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        this.customerLookup = new DevExpress.XtraEditors.LookUpEdit();
        this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
        this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
        this.dateTimePicker3 = new System.Windows.Forms.DateTimePicker();
        this.dateTimePicker5 = new System.Windows.Forms.DateTimePicker();
        this.dateTimePicker6 = new System.Windows.Forms.DateTimePicker();
        this.endDateSummary = new System.Windows.Forms.DateTimePicker();
        this.periodEndPicker = new System.Windows.Forms.DateTimePicker();
        this.rangeStartPicker = new System.Windows.Forms.DateTimePicker();
        this.rangeEndPicker = new System.Windows.Forms.DateTimePicker();
        this.compareStartPicker = new System.Windows.Forms.DateTimePicker();
        this.compareEndPicker = new System.Windows.Forms.DateTimePicker();
        this.valueDatePicker = new System.Windows.Forms.DateTimePicker();
        this.asOfPicker = new System.Windows.Forms.DateTimePicker();
        this.defaultDatePicker = new System.Windows.Forms.DateTimePicker();
        this.datePicker = new System.Windows.Forms.DateTimePicker();
        this.toDatePicker = new System.Windows.Forms.DateTimePicker();
        this.auxGridViewA = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.auxGridViewB = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.balanceGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.currencyGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.detailGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.historyGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.mainGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.notesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.periodGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.rateGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.secondaryGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.summaryGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.summaryGridViewB = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.totalsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.gridControl = new DevExpress.XtraGrid.GridControl();
        this.captionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.valueColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.headerColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.detailColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.firstTabPage = new DevExpress.XtraTab.XtraTabPage();
        this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
        this.thirdTabPage = new DevExpress.XtraTab.XtraTabPage();
        this.fourthTabPage = new DevExpress.XtraTab.XtraTabPage();
        this.tabPage1 = new DevExpress.XtraTab.XtraTabPage();
        this.detailTab = new DevExpress.XtraTab.XtraTabPage();
        this.splitContainer = new DevExpress.XtraEditors.SplitContainerControl();
        this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
        this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
        this.splitContainerControl3 = new DevExpress.XtraEditors.SplitContainerControl();
        this.splitContainerControl4 = new DevExpress.XtraEditors.SplitContainerControl();
        this.panel2 = new System.Windows.Forms.Panel();
        this.salesInfoPage = new System.Windows.Forms.Panel();
        this.progressPanel = new System.Windows.Forms.Panel();
        this.MNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.groupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.helpProvider = new System.Windows.Forms.HelpProvider();
        this.captionStart = "";
        this.captionCurrency = "";
        this.captionHeaderFrom = "";
        this.captionHeaderTo = "";
        this.captionDebit = "";
        this.captionCredit = "";
        this.captionIncome = "";
        this.captionRevenue = "";
        this.captionExpense = "";
        this.captionBalance = "";
        this.captionNote = "";
        this.captionOpening = "";
        this.captionEnd = "";
        this.captionTotal = "";
        this.captionSubtotal = "";
        this.captionClosing = "";
        this.captionRate = "";
        this.captionAmount = "";
        this.defaultAccountCode = "";
        this.defaultAccountName = "";
        this.batchCode = "";
        this.headerCaption = "";
        this.headerCaptionAlt = "";
        this.periodFilterA = "";
        this.periodFilterB = "";
        this.periodFilterC = "";
        this.periodFilterD = "";
        this.accountList = new System.Collections.ArrayList();
        this.closingList = new System.Collections.ArrayList();
        this.creditList = new System.Collections.ArrayList();
        this.creditListCopy = new System.Collections.ArrayList();
        this.currencyItems = new System.Collections.ArrayList();
        this.currencyList = new System.Collections.ArrayList();
        this.currencyListCopy = new System.Collections.ArrayList();
        this.debitList = new System.Collections.ArrayList();
        this.debitListCopy = new System.Collections.ArrayList();
        this.defaultAccounts = new System.Collections.ArrayList();
        this.defaultAccountsCopy = new System.Collections.ArrayList();
        this.noteList = new System.Collections.ArrayList();
        this.openingItems = new System.Collections.ArrayList();
        this.openingItemsCopy = new System.Collections.ArrayList();
        this.periodList = new System.Collections.ArrayList();
        this.periodListCopy = new System.Collections.ArrayList();
        this.rateListB = new System.Collections.ArrayList();
        this.revenueList = new System.Collections.ArrayList();
        this.revenueListB = new System.Collections.ArrayList();
        this.revenueListC = new System.Collections.ArrayList();
        this.sourceList = new System.Collections.ArrayList();
        this.statusList = new System.Collections.ArrayList();
        this.typeList = new System.Collections.ArrayList();
        this.typeListB = new System.Collections.ArrayList();
        this.accountsSourceView = new System.Data.DataView();
        this.accountsView = new System.Data.DataView();
        this.currencyView = new System.Data.DataView();
        this.customersView = new System.Data.DataView();
        this.detailView = new System.Data.DataView();
        this.filteredView = new System.Data.DataView();
        this.gridSourceView = new System.Data.DataView();
        this.headerView = new System.Data.DataView();
        this.openingView = new System.Data.DataView();
        this.outstandingView = new System.Data.DataView();
        this.printView = new System.Data.DataView();
        this.returnsView = new System.Data.DataView();
        this.selectedView = new System.Data.DataView();
        this.sortableView = new System.Data.DataView();
        this.sortedDetailView = new System.Data.DataView();
        this.detailTable = new DataTable();
        this.tableClone = new DataTable();
        this.checkCommand = new System.Data.Odbc.OdbcCommand();
        this.openCommand = new System.Data.Odbc.OdbcCommand();
        this.updateCommand = new System.Data.Odbc.OdbcCommand();
        this.taxRateCommand = new System.Data.Odbc.OdbcCommand();
        this.groupCommand = new System.Data.Odbc.OdbcCommand();
        this.filterControlA = new DevExpress.XtraEditors.LookUpEdit();
        this.filterControlB = new DevExpress.XtraEditors.LookUpEdit();
        this.filterControlC = new DevExpress.XtraEditors.LookUpEdit();
        this.filterControlD = new DevExpress.XtraEditors.LookUpEdit();
        this.filterControlE = new DevExpress.XtraEditors.LookUpEdit();
        this.tabControl = new DevExpress.XtraTab.XtraTabControl();
        this.buttonEdit1 = new AccountCodeEdit();
        this.reportData = new AccountReportData();
        this.accountData = new AccountData();
        this.ReportBuffer = new ReportLineBuffer();
        this.mainForm = new StockReport();
        this.leftGridHost = new GridListHost(true);
        this.rightGridHost = new GridListHost(false);
        this.layoutStateMain = new GridListPopup(this.leftGridHost);
        this.layoutStateSub = new GridListPopup(this.rightGridHost);
        this.layoutStateMain.Resizable = true;
        this.layoutStateSub.Resizable = true;
        this.exchangeRate = 1.0;
        this.SuspendLayout();
        // 
        // the views over the tables that LoadReportData loads
        // 
        this.accountsView.Table = this.reportData.DetailTable;
        this.selectedView.Table = this.reportData.SummaryTable;
        this.filteredView.Table = this.reportData.SummaryTable;
        this.returnsView.Table = this.reportData.Entries;
        this.headerView.Table = this.reportData.BatchTable;
        this.openingView.Table = this.reportData.OpeningTable;
        this.sortableView.Table = this.reportData.SettingsTable;
        this.gridSourceView.Table = this.reportData.Accounts;
        this.accountsSourceView.Table = this.accountData.AccountTable;
        this.customersView.Table = this.accountData.AccountTable;
        this.currencyView.Table = new DataTable("currency");
        this.outstandingView.Table = new DataTable("outstanding");
        this.printView.Table = new DataTable("print");
        // 
        // the grids: one for each view, gridControl shows the detail lines
        // 
        this.gridViews = new GridView[] { this.detailGridView, this.summaryGridView, this.summaryGridViewB, this.balanceGridView,
            this.secondaryGridView, this.totalsGridView, this.periodGridView, this.notesGridView, this.currencyGridView,
            this.historyGridView, this.rateGridView, this.auxGridViewA, this.auxGridViewB, this.mainGridView };
        GridControl[] grids = new GridControl[this.gridViews.Length];
        grids[0] = this.gridControl;
        for (int i = 0; i < this.gridViews.Length; i++)
        {
            if (grids[i] == null)
            {
                grids[i] = new GridControl();
            }
            grids[i].Dock = DockStyle.Fill;
            grids[i].MainView = this.gridViews[i];
            grids[i].ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViews[i] });
            this.gridViews[i].GridControl = grids[i];
            this.gridViews[i].Name = "gridView" + i;
        }
        this.detailGridView.Columns.AddRange(new GridColumn[] { this.detailColumn, this.captionColumn, this.valueColumn });
        this.summaryGridView.Columns.AddRange(new GridColumn[] { this.headerColumn });
        foreach (GridColumn column in new GridColumn[] { this.detailColumn, this.captionColumn, this.valueColumn, this.headerColumn })
        {
            column.Visible = true;
        }
        this.valueColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.summaryGridView.GridControl.DataSource = this.selectedView;
        this.summaryGridViewB.GridControl.DataSource = this.filteredView;
        this.balanceGridView.GridControl.DataSource = this.outstandingView;
        this.secondaryGridView.GridControl.DataSource = this.accountsView;
        this.totalsGridView.GridControl.DataSource = this.headerView;
        this.periodGridView.GridControl.DataSource = this.openingView;
        this.historyGridView.GridControl.DataSource = this.returnsView;
        this.mainGridView.GridControl.DataSource = this.sortedDetailView;
        this.currencyGridView.GridControl.DataSource = this.currencyView;
        // 
        // the lookups and editors, and the events the handlers are made for
        // 
        this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.accountLookup,
            this.accountLookupA, this.accountLookupB, this.accountLookupC, this.currencyLookup, this.currencyLookupB, this.currencyLookupC,
            this.noteLookup, this.notesLookupB, this.rateLookupA, this.rateLookupB, this.repositoryItemLookUpEdit4 });
        this.customerLookup.Properties.DataSource = this.customersView;
        this.customerLookup.EditValueChanged += new EventHandler(this.OnEditorFocusChanged);
        this.customerLookup.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnEditButtonPressed);
        this.customerLookup.KeyDown += new KeyEventHandler(this.OnInputKeyDown);
        this.buttonEdit1.KeyDown += new KeyEventHandler(this.OnEscapeKeyDown);
        this.buttonEdit1.KeyPress += new KeyPressEventHandler(this.OnEditKeyPress);
        this.buttonEdit1.Enter += new EventHandler(this.PrepareNewLine);
        this.comboBox7.SelectedIndexChanged += new EventHandler(this.OnCategorySelected);
        this.comboBox7.MouseDown += new MouseEventHandler(this.OnCategoryMouseDown);
        this.comboBox12.SelectedIndexChanged += new EventHandler(this.OnPageSelected);
        this.dateTimePicker6.ValueChanged += new EventHandler(this.OnDateRangeChanged);
        this.toDatePicker.ValueChanged += new EventHandler(this.OnDateRangeChanged);
        this.checkBox1.CheckedChanged += new EventHandler(this.OnDateRangeChanged);
        foreach (TextBox box in new TextBox[] { this.textBox31, this.textBox32, this.textBox33, this.textBox34, this.textBox35 })
        {
            box.Leave += new EventHandler(this.OnTotalsChanged);
            box.KeyPress += new KeyPressEventHandler(this.OnEditKeyPress);
            box.KeyDown += new KeyEventHandler(this.OnInputKeyDown);
            box.MouseDown += new MouseEventHandler(this.OnMouseDownMarkClick);
            box.Leave += new EventHandler(this.OnEditFocusLeave);
        }
        foreach (TextBox box in new TextBox[] { this.textBox1, this.textBox13, this.textBox20, this.textBox21, this.textBox24 })
        {
            box.KeyPress += new KeyPressEventHandler(this.OnEditKeyPress);
            box.KeyDown += new KeyEventHandler(this.OnInputKeyDown);
            box.MouseDown += new MouseEventHandler(this.OnMouseActivity);
            box.LostFocus += new EventHandler(this.OnEditLostFocus);
        }
        foreach (ComboBox box in new ComboBox[] { this.comboBox2, this.comboBox3, this.comboBox4, this.comboBox6, this.comboBox14,
            this.comboBox15, this.comboBox16, this.openingCombo, this.defaultAccountCombo, this.secondaryCombo1, this.secondaryCombo2 })
        {
            box.DropDownStyle = ComboBoxStyle.DropDownList;
            box.DisplayMember = "Description";
            box.ValueMember = "Code";
            box.KeyDown += new KeyEventHandler(this.OnListKeyDown);
            box.MouseDown += new MouseEventHandler(this.OnMouseActivity);
            box.Enter += new EventHandler(this.OnInputEntered);
            box.LostFocus += new EventHandler(this.OnEditLostFocus);
        }
        this.comboBox7.DropDownStyle = ComboBoxStyle.DropDownList;
        this.comboBox7.DisplayMember = "Description";
        this.comboBox7.ValueMember = "Code";
        this.comboBox12.DropDownStyle = ComboBoxStyle.DropDownList;
        this.comboBox12.DisplayMember = "Description";
        this.comboBox12.ValueMember = "Code";
        this.secondaryGridView.KeyDown += new KeyEventHandler(this.OnGridKeyDown);
        this.button3.Click += new EventHandler(this.OnRecalculateClick);
        this.button4.Click += new EventHandler(this.OnShowPanelTwo);
        this.button16.Click += new EventHandler(this.OnShowMainPanel);
        this.button24.Click += new EventHandler(this.ExportSelected);
        this.groupMenuItem.Click += new EventHandler(this.OnRecalculateClick);
        this.MNToolStripMenuItem.Click += new EventHandler(this.OnExportClick);
        // 
        // the header: the labels, fields, combos and pickers, in the order of their names
        // 
        FlowLayoutPanel header = new FlowLayoutPanel();
        header.Dock = DockStyle.Fill;
        header.AutoScroll = true;
        header.Controls.AddRange(new Control[] {
            this.label1, this.label3, this.label5, this.label6, this.label7, this.label8, this.label9, this.label11, this.label12, this.label13, this.label16, this.label18, this.label24, this.label28, this.label29, this.label30, this.label33, this.label36, this.label51, this.defaultAccountLabel, this.textBox1, this.textBox4, this.textBox13, this.textBox20, this.textBox21, this.textBox24, this.textBox31, this.textBox32, this.textBox33, this.textBox34, this.textBox35, this.textBox39, this.button3, this.button4, this.button16, this.button24, this.saveButton, this.checkBox1, this.checkBoxClose, this.comboBox2, this.comboBox3, this.comboBox4, this.comboBox6, this.comboBox7, this.comboBox8, this.comboBox12, this.comboBox14, this.comboBox15, this.comboBox16, this.comboBox20, this.fromCombo, this.groupCombo, this.exportModeBox, this.openingCombo, this.secondaryCombo1, this.secondaryCombo2, this.defaultAccountCombo, this.customerLookup, this.dateTimePicker1, this.dateTimePicker2, this.dateTimePicker3, this.dateTimePicker5, this.dateTimePicker6, this.endDateSummary, this.periodEndPicker, this.rangeStartPicker, this.rangeEndPicker, this.compareStartPicker, this.compareEndPicker, this.valueDatePicker, this.asOfPicker, this.defaultDatePicker, this.datePicker, this.toDatePicker, this.filterControlA, this.filterControlB, this.filterControlC, this.filterControlD, this.filterControlE, this.buttonEdit1 });
        this.splitContainer.Dock = DockStyle.Fill;
        this.splitContainer.Panel1.Controls.Add(header);
        this.splitContainer.Panel2.Controls.Add(this.gridControl);
        SplitContainerControlFill(this.splitContainerControl1, this.summaryGridView.GridControl, this.summaryGridViewB.GridControl);
        SplitContainerControlFill(this.splitContainerControl2, this.balanceGridView.GridControl, this.secondaryGridView.GridControl);
        SplitContainerControlFill(this.splitContainerControl3, this.totalsGridView.GridControl, this.periodGridView.GridControl);
        SplitContainerControlFill(this.splitContainerControl4, this.historyGridView.GridControl, this.mainGridView.GridControl);
        this.panel2.Dock = DockStyle.Fill;
        this.panel2.Controls.Add(this.notesGridView.GridControl);
        this.salesInfoPage.Dock = DockStyle.Fill;
        this.salesInfoPage.Controls.Add(this.rateGridView.GridControl);
        this.progressPanel.Dock = DockStyle.Fill;
        this.progressPanel.Controls.Add(this.currencyGridView.GridControl);
        this.firstTabPage.Controls.Add(this.splitContainer);
        this.firstTabPage.Controls.Add(this.panel2);
        this.firstTabPage.Controls.Add(this.salesInfoPage);
        this.firstTabPage.Controls.Add(this.progressPanel);
        this.xtraTabPage2.Controls.Add(this.splitContainerControl1);
        this.thirdTabPage.Controls.Add(this.splitContainerControl2);
        this.fourthTabPage.Controls.Add(this.splitContainerControl3);
        this.detailTab.Controls.Add(this.splitContainerControl4);
        this.tabPage1.Controls.Add(this.auxGridViewA.GridControl);
        this.tabPage1.Controls.Add(this.auxGridViewB.GridControl);
        // 
        // tabControl: six pages; the sixth (the export page) is removed when the export is off
        // 
        this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { this.firstTabPage, this.xtraTabPage2, this.thirdTabPage,
            this.fourthTabPage, this.detailTab, this.tabPage1 });
        this.tabControl.Dock = DockStyle.Fill;
        this.tabControl.Name = "tabControl";
        // 
        // AccountReportForm
        // 
        this.ClientSize = new Size(800, 560);
        this.Controls.Add(this.tabControl);
        this.MainMenuStrip = new MenuStrip();
        this.MainMenuStrip.Items.AddRange(new ToolStripItem[] { this.groupMenuItem, this.MNToolStripMenuItem });
        this.MainMenuStrip.Visible = false;
        this.Controls.Add(this.MainMenuStrip);
        this.Name = "AccountReportForm";
        this.Load += new EventHandler(this.LoadReportData);
        this.Shown += new EventHandler(this.OnFormLoaded);
        this.Move += new EventHandler(this.StartBackgroundRefresh);
        // 
        // refreshTimer: brings the main panel back once a delayed show is due
        // 
        this.refreshTimer = new Timer(this.components);
        this.refreshTimer.Interval = 500;
        this.refreshTimer.Tick += new EventHandler(this.OnRefreshTick);
        this.refreshTimer.Enabled = true;
        this.ResumeLayout(false);
    }

    private static void SplitContainerControlFill(DevExpress.XtraEditors.SplitContainerControl split, Control first, Control second)
    {
        split.Dock = DockStyle.Fill;
        split.Panel1.Controls.Add(first);
        split.Panel2.Controls.Add(second);
    }

    /// <summary>The code field of the account (its list drops down under it); Escape clears it.</summary>
    private sealed class AccountCodeEdit : DevExpress.XtraEditors.ButtonEdit
    {
        public void ClearInput()
        {
            ResetText();
            EditValue = null;
        }
    }

    /// <summary>A list that drops down under a field: a grid (Grid) and its view (View) with the code, name, description, amount or value columns.</summary>
    private sealed class GridListHost : UserControl
    {
        public GridControl Grid = new GridControl();
        public GridView View = new GridView();
        public GridColumn CodeColumn = new GridColumn(), NameColumn = new GridColumn(), DescriptionColumn = new GridColumn(),
            AmountColumn = new GridColumn(), ValueColumn = new GridColumn();

        /// <summary>The accounts' list has a code, name, description and amount; the currencies' a code, description and value.</summary>
        public GridListHost(bool accounts)
        {
            GridColumn[] columns = accounts
                ? new GridColumn[] { CodeColumn, NameColumn, DescriptionColumn, AmountColumn }
                : new GridColumn[] { CodeColumn, DescriptionColumn, ValueColumn };
            for (int i = 0; i < columns.Length; i++)
            {
                columns[i].Visible = true;
                columns[i].VisibleIndex = i;
            }
            AmountColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            ValueColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            View.Columns.AddRange(columns);
            Grid.Dock = DockStyle.Fill;
            Grid.MainView = View;
            Grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { View });
            View.GridControl = Grid;
            View.OptionsBehavior.Editable = false;
            BorderStyle = BorderStyle.FixedSingle;
            Size = new Size(400, 250);
            MinimumSize = Size;
            Controls.Add(Grid);
        }
    }

    /// <summary>The drop-down window of a list; AttachEditor shows it under the field it serves.</summary>
    private sealed class GridListPopup : LorveNia.Popup
    {
        public GridListPopup(Control content) : base(content)
        {
        }

        public void AttachEditor(Control editor)
        {
            Show(editor);
        }
    }

    /// <summary>The text lines of the report being built.</summary>
    private sealed class ReportLineBuffer
    {
        public readonly List<string> Lines = new List<string>();
    }

    /// <summary>The tables LoadReportData loads, and the accounts and entries the printed pages read.</summary>
    private sealed class AccountReportData : DataSet
    {
        public AccountReportData()
        {
            DataSetName = "AccountReportData";
            foreach (string name in new string[] { "Accounts", "BatchTable", "CodeTable", "DetailTable", "Entries", "OpeningTable", "SettingsTable", "SummaryTable" })
            {
                Tables.Add(name);
            }
        }

        public DataTable Accounts { get { return Tables["Accounts"]; } }
        public DataTable BatchTable { get { return Tables["BatchTable"]; } }
        public DataTable CodeTable { get { return Tables["CodeTable"]; } }
        public DataTable DetailTable { get { return Tables["DetailTable"]; } }
        public DataTable Entries { get { return Tables["Entries"]; } }
        public DataTable OpeningTable { get { return Tables["OpeningTable"]; } }
        public DataTable SettingsTable { get { return Tables["SettingsTable"]; } }
        public DataTable SummaryTable { get { return Tables["SummaryTable"]; } }
    }

    /// <summary>The accounts that LoadReportData loads.</summary>
    private sealed class AccountData : DataSet
    {
        public AccountData()
        {
            DataSetName = "AccountData";
            Tables.Add("AccountTable");
        }

        public DataTable AccountTable { get { return Tables["AccountTable"]; } }
    }
}
