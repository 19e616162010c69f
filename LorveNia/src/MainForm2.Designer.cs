using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

/// <summary>
/// MainForm2's constructor and designer code: the creation of the controls, grids, columns,
/// lookups, lists, views and commands its load and caption step use (without their layout), the
/// data sets it loads, the two drop-down item lists (detailGrid1 and detailGrid2) and the events
/// its handlers are made for. Its other steps are in MainForm2.Join.cs.
/// </summary>
public partial class MainForm2 : BaseForm
{
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit TextLookUpEditUM, lookupEditAccount, lookupEditAccount5, lookupEditAccount6, lookupEditAccount7, lookupEditCategory, lookupEditColumns, lookupEditOption1, lookupEditOption2, lookupEditTax, lookupEditUnit2, lookupEditUnit3, lookupEditUnit4, lookupEditUnit5, lookupEditUnit6, repositoryItemLookUpEdit4;
    private System.Collections.ArrayList accountsCopy1, accountsCopy2, accountsCopy3, accountsCopy4, accountsCopy5, categoriesCopy, groupsCopy, lookupAccounts, lookupCategories, lookupColumns, lookupColumnsCopy, lookupDisplayModes, lookupFilter, lookupGroups, lookupKinds, lookupLocations, lookupModes, lookupOptions1, lookupOptions2, lookupOptions3, lookupPartners, lookupPeriods, lookupStatus, lookupTaxes, lookupTypes, lookupUnits, lookupUnitsAlt, unitsCopy1, unitsCopy2, unitsCopy3, unitsCopy4;
    private System.Data.DataView accountsView, itemsSource, itemsView;
    private System.Data.Odbc.OdbcCommand auxiliaryCommand, primaryCommand;
    private System.Windows.Forms.Button button1, button12, button13, button2, button24, button29, button3, button30, button32, button34, button4, button6, button7, button8, buttonClose, buttonExport, buttonOptions1, buttonOptions2, buttonOptions3, buttonOptions4, buttonRecalculate, buttonShow2, controlReport;
    private DevExpress.XtraEditors.ButtonEdit buttonEdit1;
    private int captionColumns, valueColumns;
    private System.Windows.Forms.CheckBox checkBox1, checkBox10, checkBox2, checkBox3, checkBox4, checkBox5, checkBox6, checkBox7;
    private DevExpress.XtraGrid.Columns.GridColumn colAccount, colAccountComponents, colAmountRecipes, colBalanceAccount, colBalanceCode, colBalanceDate, colBalanceDocument, colBalanceField10, colBalancePrice, colBalanceQuantity, colBalanceType, colCategoryMain, colChecked, colCodeHistory, colCodeMain, colComponent, colCredit, colCreditMovements, colDate, colDebit, colDebitMovements, colDescriptionComponents, colDescriptionHistory, colDetails, colDocument, colEntryCredit, colEntryDate, colEntryDebit, colEntryNumber, colEntryPrice, colEntryQuantity, colEntryStatus, colEntryTotal, colEntryType, colEntryUnit, colEntryValue, colEntryVat, colExtraMain, colField10, colField11, colField12, colField13, colField26, colField54, colField6, colField63, colFieldList, colFieldPrices, colFromComponents, colGroupMain, colItemCode, colItemName, colNameMain, colNote, colNotesPrices, colNumber, colPartner, colPrice, colPriceList, colQuantityHistory, colQuantityList, colSetName, colSetQuantity, colSetRange, colSetType, colStatusMain, colStockMain, colStockRecipes, colSummaryCategory, colSummaryCode, colSummaryGroup, colSummaryName, colSummaryStock, colToComponents, colTotal, colTypeRecipes, colUnit, colUnitList, colUnitPrices, colValue, colVat, colWarehouse;
    private string columnsHeader, initialSearchText;
    private System.Windows.Forms.ComboBox comboBox2, comboBox20, comboBox3, comboBox37, comboBox4, comboBox5, comboBox6, comboBox7, comboBox8, comboBox9, comboColumns, comboDisplayMode, comboFilter, comboFirstValues, comboLocation, comboMode, comboOption3, comboPartner, comboSecondValues, comboStatus;
    private MenuCommands.ViewMode currentViewMode;
    private System.Data.Common.DbCommand dataCommand;
    private System.Data.Common.DbConnection dataConnection;
    private LorveNia.GridViewFilterHelper dataProvider;
    private System.Windows.Forms.DateTimePicker dateTimePicker3, dateTimePicker5, dateTimePicker6, dateTimePicker8, dateTimePickerEnd, dateTimePickerFrom1, dateTimePickerFrom2, dateTimePickerFrom3, dateTimePickerTo2, dateTimePickerTo3;
    private System.Data.Common.DbProviderFactory dbFactory;
    private DetailGridHost detailGrid1, detailGrid2;
    private DevExpress.XtraGrid.Views.Grid.GridView gridViewBalances, gridViewComponents, gridViewEntries, gridViewHistory, gridViewItems, gridViewMovements, gridViewPriceList, gridViewRecipes, gridViewSets, gridViewSummary;
    private System.Windows.Forms.GroupBox groupBoxPeriod;
    private bool isLoading, pendingResize, reloadRequested;
    private System.Windows.Forms.Label label1, label10, label11, label12, label13, label14, label15, label16, label17, label18, label19, label1A, label2, label20, label21, label22, label23, label24, label26, label3, label30, label31, label32, label33, label36, label38, label4, label44, label45, label46, label47, label48, label49, label5, label51, label52, label53, label54, label55, label57, label58, label59, label6, label61, label62, label63, label64, label65, label67, label69, label7, label8, label9, labelComponentRange, labelComponentType, labelComponents, labelDiscount, labelDisplay, labelDocument, labelEnd, labelFrom3, labelName2, labelOption, labelPrice, labelQuantity, labelSearch, labelStart, labelTo, labelTotals, labelValue, labelWarehouse;
    private AmountFormatter layoutHelper;
    private LorveNia.Popup layoutSettings;
    private ItemsData mainDataSet;
    private System.Windows.Forms.TabControl mainTabControl;
    private System.Windows.Forms.Panel panel1;
    private System.DateTime periodStart;
    private LorveNia.FrmSplash progressSplash;
    private System.Drawing.Color savedBackColor, savedCheckBackColor;
    private SettingsData settingsDataSet;
    private System.Windows.Forms.TabPage tabPage1, tabPage2;
    private System.Windows.Forms.ToolTip toolTipMain;

    public MainForm2()
    {
        progressSplash = new LorveNia.FrmSplash();
        progressSplash.Show();
        Application.DoEvents();
        LorveNia.FrmSplash.piProgress = 5;
        progressSplash.Refresh();
        InitializeComponent();
        if (MainForm.UseCache)
        {
            RightToLeftLayout = true;
            mainTabControl.RightToLeftLayout = true;
        }
        this.BackColor = MainForm.ControlDarkColor;
        // The designed size, for which the caption step records the controls' layout and by which
        // the size handler lays them out again.
        captionColumns = this.Width;
        valueColumns = this.Height;
        ApplyLocalizedText();
        LorveNia.FrmSplash.piProgress = 10;
        progressSplash.Refresh();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            layoutHelper.Dispose();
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
        this.TextLookUpEditUM = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        this.accountsCopy1 = new System.Collections.ArrayList();
        this.accountsCopy2 = new System.Collections.ArrayList();
        this.accountsCopy3 = new System.Collections.ArrayList();
        this.accountsCopy4 = new System.Collections.ArrayList();
        this.accountsCopy5 = new System.Collections.ArrayList();
        this.auxiliaryCommand = new System.Data.Odbc.OdbcCommand();
        this.button1 = new System.Windows.Forms.Button();
        this.button12 = new System.Windows.Forms.Button();
        this.button13 = new System.Windows.Forms.Button();
        this.button2 = new System.Windows.Forms.Button();
        this.button24 = new System.Windows.Forms.Button();
        this.button29 = new System.Windows.Forms.Button();
        this.button3 = new System.Windows.Forms.Button();
        this.button30 = new System.Windows.Forms.Button();
        this.button32 = new System.Windows.Forms.Button();
        this.button34 = new System.Windows.Forms.Button();
        this.button4 = new System.Windows.Forms.Button();
        this.button6 = new System.Windows.Forms.Button();
        this.button7 = new System.Windows.Forms.Button();
        this.button8 = new System.Windows.Forms.Button();
        this.buttonClose = new System.Windows.Forms.Button();
        this.buttonEdit1 = new DevExpress.XtraEditors.ButtonEdit();
        this.buttonExport = new System.Windows.Forms.Button();
        this.buttonOptions1 = new System.Windows.Forms.Button();
        this.buttonOptions2 = new System.Windows.Forms.Button();
        this.buttonOptions3 = new System.Windows.Forms.Button();
        this.buttonOptions4 = new System.Windows.Forms.Button();
        this.buttonRecalculate = new System.Windows.Forms.Button();
        this.buttonShow2 = new System.Windows.Forms.Button();
        this.categoriesCopy = new System.Collections.ArrayList();
        this.checkBox1 = new System.Windows.Forms.CheckBox();
        this.checkBox10 = new System.Windows.Forms.CheckBox();
        this.checkBox2 = new System.Windows.Forms.CheckBox();
        this.checkBox3 = new System.Windows.Forms.CheckBox();
        this.checkBox4 = new System.Windows.Forms.CheckBox();
        this.checkBox5 = new System.Windows.Forms.CheckBox();
        this.checkBox6 = new System.Windows.Forms.CheckBox();
        this.checkBox7 = new System.Windows.Forms.CheckBox();
        this.colAccount = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colAccountComponents = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colAmountRecipes = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colBalanceAccount = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colBalanceCode = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colBalanceDate = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colBalanceDocument = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colBalanceField10 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colBalancePrice = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colBalanceQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colBalanceType = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCategoryMain = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colChecked = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCodeHistory = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCodeMain = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colComponent = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCredit = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCreditMovements = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colDate = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colDebit = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colDebitMovements = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colDescriptionComponents = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colDescriptionHistory = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colDetails = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colDocument = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colEntryCredit = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colEntryDate = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colEntryDebit = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colEntryNumber = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colEntryPrice = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colEntryQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colEntryStatus = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colEntryTotal = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colEntryType = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colEntryUnit = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colEntryValue = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colEntryVat = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colExtraMain = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colField10 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colField11 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colField12 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colField13 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colField26 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colField54 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colField6 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colField63 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colFieldList = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colFieldPrices = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colFromComponents = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colGroupMain = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colItemCode = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colItemName = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colNameMain = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colNote = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colNotesPrices = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colNumber = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colPartner = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colPriceList = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colQuantityHistory = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colQuantityList = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colSetName = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colSetQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colSetRange = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colSetType = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colStatusMain = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colStockMain = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colStockRecipes = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colSummaryCategory = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colSummaryCode = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colSummaryGroup = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colSummaryName = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colSummaryStock = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colToComponents = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colTotal = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colTypeRecipes = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colUnit = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colUnitList = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colUnitPrices = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colValue = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colVat = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colWarehouse = new DevExpress.XtraGrid.Columns.GridColumn();
        this.columnsHeader = "";
        this.comboBox2 = new System.Windows.Forms.ComboBox();
        this.comboBox20 = new System.Windows.Forms.ComboBox();
        this.comboBox3 = new System.Windows.Forms.ComboBox();
        this.comboBox37 = new System.Windows.Forms.ComboBox();
        this.comboBox4 = new System.Windows.Forms.ComboBox();
        this.comboBox5 = new System.Windows.Forms.ComboBox();
        this.comboBox6 = new System.Windows.Forms.ComboBox();
        this.comboBox7 = new System.Windows.Forms.ComboBox();
        this.comboBox8 = new System.Windows.Forms.ComboBox();
        this.comboBox9 = new System.Windows.Forms.ComboBox();
        this.comboColumns = new System.Windows.Forms.ComboBox();
        this.comboDisplayMode = new System.Windows.Forms.ComboBox();
        this.comboFilter = new System.Windows.Forms.ComboBox();
        this.comboFirstValues = new System.Windows.Forms.ComboBox();
        this.comboLocation = new System.Windows.Forms.ComboBox();
        this.comboMode = new System.Windows.Forms.ComboBox();
        this.comboOption3 = new System.Windows.Forms.ComboBox();
        this.comboPartner = new System.Windows.Forms.ComboBox();
        this.comboSecondValues = new System.Windows.Forms.ComboBox();
        this.comboStatus = new System.Windows.Forms.ComboBox();
        this.controlReport = new System.Windows.Forms.Button();
        this.dateTimePicker3 = new System.Windows.Forms.DateTimePicker();
        this.dateTimePicker5 = new System.Windows.Forms.DateTimePicker();
        this.dateTimePicker6 = new System.Windows.Forms.DateTimePicker();
        this.dateTimePicker8 = new System.Windows.Forms.DateTimePicker();
        this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
        this.dateTimePickerFrom1 = new System.Windows.Forms.DateTimePicker();
        this.dateTimePickerFrom2 = new System.Windows.Forms.DateTimePicker();
        this.dateTimePickerFrom3 = new System.Windows.Forms.DateTimePicker();
        this.dateTimePickerTo2 = new System.Windows.Forms.DateTimePicker();
        this.dateTimePickerTo3 = new System.Windows.Forms.DateTimePicker();
        this.gridViewBalances = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.gridViewComponents = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.gridViewEntries = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.gridViewHistory = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.gridViewItems = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.gridViewMovements = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.gridViewPriceList = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.gridViewRecipes = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.gridViewSets = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.gridViewSummary = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.groupBoxPeriod = new System.Windows.Forms.GroupBox();
        this.groupsCopy = new System.Collections.ArrayList();
        this.initialSearchText = "";
        this.label1 = new System.Windows.Forms.Label();
        this.label10 = new System.Windows.Forms.Label();
        this.label11 = new System.Windows.Forms.Label();
        this.label12 = new System.Windows.Forms.Label();
        this.label13 = new System.Windows.Forms.Label();
        this.label14 = new System.Windows.Forms.Label();
        this.label15 = new System.Windows.Forms.Label();
        this.label16 = new System.Windows.Forms.Label();
        this.label17 = new System.Windows.Forms.Label();
        this.label18 = new System.Windows.Forms.Label();
        this.label19 = new System.Windows.Forms.Label();
        this.label1A = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.label20 = new System.Windows.Forms.Label();
        this.label21 = new System.Windows.Forms.Label();
        this.label22 = new System.Windows.Forms.Label();
        this.label23 = new System.Windows.Forms.Label();
        this.label24 = new System.Windows.Forms.Label();
        this.label26 = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.label30 = new System.Windows.Forms.Label();
        this.label31 = new System.Windows.Forms.Label();
        this.label32 = new System.Windows.Forms.Label();
        this.label33 = new System.Windows.Forms.Label();
        this.label36 = new System.Windows.Forms.Label();
        this.label38 = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this.label44 = new System.Windows.Forms.Label();
        this.label45 = new System.Windows.Forms.Label();
        this.label46 = new System.Windows.Forms.Label();
        this.label47 = new System.Windows.Forms.Label();
        this.label48 = new System.Windows.Forms.Label();
        this.label49 = new System.Windows.Forms.Label();
        this.label5 = new System.Windows.Forms.Label();
        this.label51 = new System.Windows.Forms.Label();
        this.label52 = new System.Windows.Forms.Label();
        this.label53 = new System.Windows.Forms.Label();
        this.label54 = new System.Windows.Forms.Label();
        this.label55 = new System.Windows.Forms.Label();
        this.label57 = new System.Windows.Forms.Label();
        this.label58 = new System.Windows.Forms.Label();
        this.label59 = new System.Windows.Forms.Label();
        this.label6 = new System.Windows.Forms.Label();
        this.label61 = new System.Windows.Forms.Label();
        this.label62 = new System.Windows.Forms.Label();
        this.label63 = new System.Windows.Forms.Label();
        this.label64 = new System.Windows.Forms.Label();
        this.label65 = new System.Windows.Forms.Label();
        this.label67 = new System.Windows.Forms.Label();
        this.label69 = new System.Windows.Forms.Label();
        this.label7 = new System.Windows.Forms.Label();
        this.label8 = new System.Windows.Forms.Label();
        this.label9 = new System.Windows.Forms.Label();
        this.labelComponentRange = new System.Windows.Forms.Label();
        this.labelComponentType = new System.Windows.Forms.Label();
        this.labelComponents = new System.Windows.Forms.Label();
        this.labelDiscount = new System.Windows.Forms.Label();
        this.labelDisplay = new System.Windows.Forms.Label();
        this.labelDocument = new System.Windows.Forms.Label();
        this.labelEnd = new System.Windows.Forms.Label();
        this.labelFrom3 = new System.Windows.Forms.Label();
        this.labelName2 = new System.Windows.Forms.Label();
        this.labelOption = new System.Windows.Forms.Label();
        this.labelPrice = new System.Windows.Forms.Label();
        this.labelQuantity = new System.Windows.Forms.Label();
        this.labelSearch = new System.Windows.Forms.Label();
        this.labelStart = new System.Windows.Forms.Label();
        this.labelTo = new System.Windows.Forms.Label();
        this.labelTotals = new System.Windows.Forms.Label();
        this.labelValue = new System.Windows.Forms.Label();
        this.labelWarehouse = new System.Windows.Forms.Label();
        this.layoutHelper = new AmountFormatter();
        this.lookupAccounts = new System.Collections.ArrayList();
        this.lookupCategories = new System.Collections.ArrayList();
        this.lookupColumns = new System.Collections.ArrayList();
        this.lookupColumnsCopy = new System.Collections.ArrayList();
        this.lookupDisplayModes = new System.Collections.ArrayList();
        this.lookupEditAccount = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        this.lookupEditAccount5 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        this.lookupEditAccount6 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        this.lookupEditAccount7 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        this.lookupEditCategory = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        this.lookupEditColumns = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        this.lookupEditOption1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        this.lookupEditOption2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        this.lookupEditTax = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        this.lookupEditUnit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        this.lookupEditUnit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        this.lookupEditUnit4 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        this.lookupEditUnit5 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        this.lookupEditUnit6 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        this.lookupFilter = new System.Collections.ArrayList();
        this.lookupGroups = new System.Collections.ArrayList();
        this.lookupKinds = new System.Collections.ArrayList();
        this.lookupLocations = new System.Collections.ArrayList();
        this.lookupModes = new System.Collections.ArrayList();
        this.lookupOptions1 = new System.Collections.ArrayList();
        this.lookupOptions2 = new System.Collections.ArrayList();
        this.lookupOptions3 = new System.Collections.ArrayList();
        this.lookupPartners = new System.Collections.ArrayList();
        this.lookupPeriods = new System.Collections.ArrayList();
        this.lookupStatus = new System.Collections.ArrayList();
        this.lookupTaxes = new System.Collections.ArrayList();
        this.lookupTypes = new System.Collections.ArrayList();
        this.lookupUnits = new System.Collections.ArrayList();
        this.lookupUnitsAlt = new System.Collections.ArrayList();
        this.mainDataSet = new ItemsData();
        this.mainTabControl = new System.Windows.Forms.TabControl();
        this.panel1 = new System.Windows.Forms.Panel();
        this.primaryCommand = new System.Data.Odbc.OdbcCommand();
        this.repositoryItemLookUpEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        this.settingsDataSet = new SettingsData();
        this.tabPage1 = new System.Windows.Forms.TabPage();
        this.tabPage2 = new System.Windows.Forms.TabPage();
        this.toolTipMain = new ToolTip(this.components);
        this.unitsCopy1 = new System.Collections.ArrayList();
        this.unitsCopy2 = new System.Collections.ArrayList();
        this.unitsCopy3 = new System.Collections.ArrayList();
        this.unitsCopy4 = new System.Collections.ArrayList();
        this.dbFactory = MainForm.ProviderFactory;
        this.detailGrid1 = new DetailGridHost();
        this.detailGrid2 = new DetailGridHost();
        this.layoutSettings = new LorveNia.Popup(this.detailGrid1);
        this.layoutSettings.Resizable = true;
        this.itemsView = new DataView(this.settingsDataSet.SettingsTable);
        this.itemsSource = new DataView(this.mainDataSet.ItemsTable);
        this.accountsView = new DataView(this.mainDataSet.ItemsTable);
        this.primaryCommand.Connection = MainForm.ConnectionPrimary;
        this.isLoading = true;
        this.SuspendLayout();
        // 
        // the lookups: a code and a description column each
        // 
        foreach (RepositoryItemLookUpEdit lookup in new RepositoryItemLookUpEdit[] {
            this.TextLookUpEditUM, this.lookupEditAccount, this.lookupEditAccount5, this.lookupEditAccount6, this.lookupEditAccount7, this.lookupEditCategory, this.lookupEditColumns, this.lookupEditOption1, this.lookupEditOption2, this.lookupEditTax, this.lookupEditUnit2, this.lookupEditUnit3, this.lookupEditUnit4, this.lookupEditUnit5, this.lookupEditUnit6, this.repositoryItemLookUpEdit4 })
        {
            lookup.DisplayMember = "Description";
            lookup.ValueMember = "Code";
            lookup.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("Code", ""), new LookUpColumnInfo("Description", "") });
        }
        // 
        // the grids: each view in a grid of its own, on a page of mainTabControl
        // 
        GridView[] views = new GridView[] { this.gridViewBalances, this.gridViewComponents, this.gridViewEntries, this.gridViewHistory, this.gridViewItems, this.gridViewMovements, this.gridViewPriceList, this.gridViewRecipes, this.gridViewSets, this.gridViewSummary };
        GridControl[] grids = new GridControl[views.Length];
        for (int i = 0; i < views.Length; i++)
        {
            grids[i] = new GridControl();
            grids[i].Dock = DockStyle.Fill;
            grids[i].MainView = views[i];
            grids[i].ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { views[i] });
            views[i].GridControl = grids[i];
        }
        this.gridViewItems.Columns.AddRange(new GridColumn[] { this.colAccount, this.colCategoryMain, this.colChecked, this.colCodeMain, this.colExtraMain, this.colField10, this.colField11, this.colField12, this.colField13, this.colField26, this.colField54, this.colField6, this.colField63, this.colGroupMain, this.colItemCode, this.colItemName, this.colNameMain, this.colStatusMain, this.colStockMain });
        this.gridViewComponents.Columns.AddRange(new GridColumn[] { this.colAccountComponents, this.colComponent, this.colDescriptionComponents, this.colFromComponents, this.colToComponents });
        this.gridViewRecipes.Columns.AddRange(new GridColumn[] { this.colAmountRecipes, this.colStockRecipes, this.colTypeRecipes });
        this.gridViewBalances.Columns.AddRange(new GridColumn[] { this.colBalanceAccount, this.colBalanceCode, this.colBalanceDate, this.colBalanceDocument, this.colBalanceField10, this.colBalancePrice, this.colBalanceQuantity, this.colBalanceType });
        this.gridViewHistory.Columns.AddRange(new GridColumn[] { this.colCodeHistory, this.colDescriptionHistory, this.colQuantityHistory });
        this.gridViewMovements.Columns.AddRange(new GridColumn[] { this.colCredit, this.colCreditMovements, this.colDate, this.colDebit, this.colDebitMovements, this.colDetails, this.colDocument, this.colNote, this.colNumber, this.colPartner, this.colPrice, this.colTotal, this.colUnit, this.colValue, this.colVat, this.colWarehouse });
        this.gridViewEntries.Columns.AddRange(new GridColumn[] { this.colEntryCredit, this.colEntryDate, this.colEntryDebit, this.colEntryNumber, this.colEntryPrice, this.colEntryQuantity, this.colEntryStatus, this.colEntryTotal, this.colEntryType, this.colEntryUnit, this.colEntryValue, this.colEntryVat });
        this.gridViewPriceList.Columns.AddRange(new GridColumn[] { this.colFieldList, this.colFieldPrices, this.colNotesPrices, this.colPriceList, this.colQuantityList, this.colUnitList, this.colUnitPrices });
        this.gridViewSets.Columns.AddRange(new GridColumn[] { this.colSetName, this.colSetQuantity, this.colSetRange, this.colSetType });
        this.gridViewSummary.Columns.AddRange(new GridColumn[] { this.colSummaryCategory, this.colSummaryCode, this.colSummaryGroup, this.colSummaryName, this.colSummaryStock });
        foreach (GridView view in views)
        {
            for (int i = 0; i < view.Columns.Count; i++)
            {
                view.Columns[i].Visible = true;
                view.Columns[i].VisibleIndex = i;
            }
        }
        this.gridViewItems.GridControl.DataSource = this.itemsSource;
        this.gridViewSummary.GridControl.DataSource = this.accountsView;
        this.gridViewItems.GridControl.RepositoryItems.AddRange(new RepositoryItem[] {
            this.TextLookUpEditUM, this.lookupEditAccount, this.lookupEditAccount5, this.lookupEditAccount6, this.lookupEditAccount7, this.lookupEditCategory, this.lookupEditColumns, this.lookupEditOption1, this.lookupEditOption2, this.lookupEditTax, this.lookupEditUnit2, this.lookupEditUnit3, this.lookupEditUnit4, this.lookupEditUnit5, this.lookupEditUnit6, this.repositoryItemLookUpEdit4 });
        // 
        // the header: the labels, fields, combos, pickers and buttons, in the order of their names
        // 
        FlowLayoutPanel header = new FlowLayoutPanel();
        header.Dock = DockStyle.Fill;
        header.AutoScroll = true;
        header.Controls.AddRange(new Control[] {
            this.button1, this.button12, this.button13, this.button2, this.button24, this.button29, this.button3, this.button30, this.button32, this.button34, this.button4, this.button6, this.button7, this.button8, this.buttonClose, this.buttonEdit1, this.buttonExport, this.buttonOptions1, this.buttonOptions2, this.buttonOptions3, this.buttonOptions4, this.buttonRecalculate, this.buttonShow2, this.checkBox1, this.checkBox10, this.checkBox2, this.checkBox3, this.checkBox4, this.checkBox5, this.checkBox6, this.checkBox7, this.comboBox2, this.comboBox20, this.comboBox3, this.comboBox37, this.comboBox4, this.comboBox5, this.comboBox6, this.comboBox7, this.comboBox8, this.comboBox9, this.comboColumns, this.comboDisplayMode, this.comboFilter, this.comboFirstValues, this.comboLocation, this.comboMode, this.comboOption3, this.comboPartner, this.comboSecondValues, this.comboStatus, this.controlReport, this.dateTimePicker3, this.dateTimePicker5, this.dateTimePicker6, this.dateTimePicker8, this.dateTimePickerEnd, this.dateTimePickerFrom1, this.dateTimePickerFrom2, this.dateTimePickerFrom3, this.dateTimePickerTo2, this.dateTimePickerTo3, this.label1, this.label10, this.label11, this.label12, this.label13, this.label14, this.label15, this.label16, this.label17, this.label18, this.label19, this.label1A, this.label2, this.label20, this.label21, this.label22, this.label23, this.label24, this.label26, this.label3, this.label30, this.label31, this.label32, this.label33, this.label36, this.label38, this.label4, this.label44, this.label45, this.label46, this.label47, this.label48, this.label49, this.label5, this.label51, this.label52, this.label53, this.label54, this.label55, this.label57, this.label58, this.label59, this.label6, this.label61, this.label62, this.label63, this.label64, this.label65, this.label67, this.label69, this.label7, this.label8, this.label9, this.labelComponentRange, this.labelComponentType, this.labelComponents, this.labelDiscount, this.labelDisplay, this.labelDocument, this.labelEnd, this.labelFrom3, this.labelName2, this.labelOption, this.labelPrice, this.labelQuantity, this.labelSearch, this.labelStart, this.labelTo, this.labelTotals, this.labelValue, this.labelWarehouse });
        foreach (ComboBox box in new ComboBox[] {
            this.comboBox2, this.comboBox20, this.comboBox3, this.comboBox4, this.comboBox5, this.comboBox6, this.comboBox7, this.comboBox8, this.comboBox9, this.comboColumns, this.comboDisplayMode, this.comboFilter, this.comboLocation, this.comboMode, this.comboOption3, this.comboPartner, this.comboStatus })
        {
            box.DropDownStyle = ComboBoxStyle.DropDownList;
            box.DisplayMember = "Description";
            box.ValueMember = "Code";
        }
        this.groupBoxPeriod.Dock = DockStyle.Top;
        this.groupBoxPeriod.Height = 48;
        this.panel1.Dock = DockStyle.Fill;
        this.panel1.Controls.Add(header);
        this.panel1.Controls.Add(this.groupBoxPeriod);
        this.tabPage1.Controls.Add(this.panel1);
        this.tabPage2.Controls.Add(this.detailGrid2);
        this.detailGrid2.Dock = DockStyle.Fill;
        this.mainTabControl.TabPages.Add(this.tabPage1);
        this.mainTabControl.TabPages.Add(this.tabPage2);
        foreach (GridControl grid in grids)
        {
            TabPage page = new TabPage();
            page.Controls.Add(grid);
            this.mainTabControl.TabPages.Add(page);
        }
        this.mainTabControl.Dock = DockStyle.Fill;
        this.mainTabControl.Name = "mainTabControl";
        // 
        // MainForm2
        // 
        this.ClientSize = new Size(800, 560);
        this.Controls.Add(this.mainTabControl);
        this.Controls.Add(this.controlReport);
        this.controlReport.Dock = DockStyle.Bottom;
        this.Name = "MainForm2";
        this.Load += new EventHandler(this.OnFormLoad);
        this.Shown += new EventHandler(this.OnFormShown);
        this.ResumeLayout(false);
    }

    /// <summary>A list of items that drops down under a field: its grid, view, columns and the lookups of its category and group columns.</summary>
    private sealed class DetailGridHost : UserControl
    {
        public GridControl Grid = new GridControl();
        public GridView View = new GridView();
        public GridColumn ColumnCode = new GridColumn(), ColumnName = new GridColumn(), ColumnDetails = new GridColumn(),
            ColumnCategory = new GridColumn(), ColumnGroup = new GridColumn(), ColumnNotes = new GridColumn();
        public RepositoryItemLookUpEdit CategoryLookup = new RepositoryItemLookUpEdit(), GroupLookup = new RepositoryItemLookUpEdit();

        public DetailGridHost()
        {
            GridColumn[] columns = new GridColumn[] { ColumnCode, ColumnName, ColumnDetails, ColumnCategory, ColumnGroup, ColumnNotes };
            for (int i = 0; i < columns.Length; i++)
            {
                columns[i].Visible = true;
                columns[i].VisibleIndex = i;
            }
            foreach (RepositoryItemLookUpEdit lookup in new RepositoryItemLookUpEdit[] { CategoryLookup, GroupLookup })
            {
                lookup.DisplayMember = "Description";
                lookup.ValueMember = "Code";
            }
            ColumnCategory.ColumnEdit = CategoryLookup;
            ColumnGroup.ColumnEdit = GroupLookup;
            View.Columns.AddRange(columns);
            Grid.Dock = DockStyle.Fill;
            Grid.MainView = View;
            Grid.RepositoryItems.AddRange(new RepositoryItem[] { CategoryLookup, GroupLookup });
            Grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { View });
            View.GridControl = Grid;
            View.OptionsBehavior.Editable = false;
            BorderStyle = BorderStyle.FixedSingle;
            Size = new Size(400, 250);
            MinimumSize = Size;
            Controls.Add(Grid);
        }
    }

    /// <summary>The partners and the items that the load reads; NamedTables are its tables by name.</summary>
    private sealed class ItemsData : DataSet
    {
        public ItemsData()
        {
            DataSetName = "ItemsData";
            Tables.Add("PartnersTable");
            Tables.Add("ItemsTable");
        }

        public DataTable PartnersTable { get { return Tables["PartnersTable"]; } }
        public DataTable ItemsTable { get { return Tables["ItemsTable"]; } }
        public DataTableCollection NamedTables { get { return Tables; } }
    }

    /// <summary>The settings (the lookup codes of each kind) that the load reads.</summary>
    private sealed class SettingsData : DataSet
    {
        public SettingsData()
        {
            DataSetName = "SettingsData";
            Tables.Add("SettingsTable");
        }

        public DataTable SettingsTable { get { return Tables["SettingsTable"]; } }
    }
}
