using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Globalization;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System.Xml.Schema;
using System.Security.Cryptography;
using System.Data.OleDb;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors.Filtering;
using DevExpress.Utils.Drawing;
using DevExpress.XtraPrintingLinks;
using JRO;
public partial class BalanceReportForm : BaseForm
{
/// <summary>
/// Every component is placed between BeginInit or SuspendLayout and the matching EndInit or
/// ResumeLayout, so its settings apply together; a newly added component needs both calls.
/// </summary>
private void InitializeComponent() {
    DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
    DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
    DevExpress.XtraGrid.GridLevelNode gridLevelNode3 = new DevExpress.XtraGrid.GridLevelNode();
    DevExpress.XtraGrid.GridLevelNode gridLevelNode4 = new DevExpress.XtraGrid.GridLevelNode();
    DevExpress.XtraGrid.GridLevelNode gridLevelNode5 = new DevExpress.XtraGrid.GridLevelNode();
    DevExpress.XtraGrid.GridLevelNode gridLevelNode6 = new DevExpress.XtraGrid.GridLevelNode();
    DevExpress.XtraGrid.GridLevelNode gridLevelNode7 = new DevExpress.XtraGrid.GridLevelNode();
    DevExpress.XtraGrid.GridLevelNode gridLevelNode8 = new DevExpress.XtraGrid.GridLevelNode();
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BalanceReportForm));
    DevExpress.XtraCharts.XYDiagram3D xyDiagram3D1 = new DevExpress.XtraCharts.XYDiagram3D();
    DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
    DevExpress.XtraCharts.Bar3DSeriesLabel bar3DSeriesLabel1 = new DevExpress.XtraCharts.Bar3DSeriesLabel();
    DevExpress.XtraCharts.SideBySideBar3DSeriesView sideBySideBar3DSeriesView1 = new DevExpress.XtraCharts.SideBySideBar3DSeriesView();
    DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
    DevExpress.XtraCharts.Bar3DSeriesLabel bar3DSeriesLabel2 = new DevExpress.XtraCharts.Bar3DSeriesLabel();
    DevExpress.XtraCharts.SideBySideBar3DSeriesView sideBySideBar3DSeriesView2 = new DevExpress.XtraCharts.SideBySideBar3DSeriesView();
    DevExpress.XtraCharts.Bar3DSeriesLabel bar3DSeriesLabel3 = new DevExpress.XtraCharts.Bar3DSeriesLabel();
    DevExpress.XtraCharts.SideBySideBar3DSeriesView sideBySideBar3DSeriesView3 = new DevExpress.XtraCharts.SideBySideBar3DSeriesView();
    this.DetailGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
    this.MainColumn011 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ProductLookUp = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
    this.MainColumn012 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.MainColumn013 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.MainColumn014 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.MainGrid = new DevExpress.XtraGrid.GridControl();
    this.ReportsViewB = new System.Data.DataView();
    this.InventoryReportDataSet = new LorveNia.dsInventoryR();
    this.SummaryGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
    this.ReadColumn047 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn048 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn049 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn050 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn051 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn052 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsLookUpE = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
    this.ReadColumn053 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn054 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsLookUpJ = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
    this.ReadColumn055 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsLookUpK = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
    this.ReadColumn056 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsLookUpL = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
    this.ReadColumn057 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn058 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.TotalGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
    this.ReadColumn059 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn060 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn061 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn062 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn063 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn064 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadLookUp = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
    this.ReadColumn065 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn066 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn067 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn068 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.SummaryGridViewB = new DevExpress.XtraGrid.Views.Grid.GridView();
    this.ReadColumn001 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn002 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn003 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn004 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn005 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn006 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn007 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn008 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn009 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn010 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn011 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn012 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn013 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn014 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn015 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn016 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn017 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn018 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn019 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn020 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn021 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn022 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsColumn001 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsLookUpF = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
    this.ReportsColumn002 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsLookUpG = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
    this.ReportsColumn026 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsColumn030 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsColumn031 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsColumn038 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsColumn039 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.TotalGridViewB = new DevExpress.XtraGrid.Views.Grid.GridView();
    this.ReadColumn023 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn024 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn025 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn026 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn027 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn028 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn029 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn030 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn031 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn032 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn033 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn034 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn035 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn036 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn039 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn040 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn037 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn038 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn041 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn042 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn043 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn044 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn045 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsLookUpH = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
    this.ReadColumn046 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.gridColumn107 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsColumn027 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsColumn032 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsColumn033 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.GroupGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
    this.ReadColumn069 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn070 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn071 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn072 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn073 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn074 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn075 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn076 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn077 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.GroupGridViewB = new DevExpress.XtraGrid.Views.Grid.GridView();
    this.ReadColumn078 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn079 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn080 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn081 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn082 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn083 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReadColumn084 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.gridColumn104 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.gridColumn105 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.gridColumn106 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
    this.ReportsColumn003 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsColumn004 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsColumn005 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsColumn006 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsColumn007 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsColumn008 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsColumn009 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsColumn010 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsColumn011 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsColumn012 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsColumn013 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsColumn014 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsColumn015 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsColumn016 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsColumn017 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsColumn018 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsColumn019 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsLookUpC = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
    this.ReportsColumn020 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsLookUpA = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
    this.ReportsColumn021 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.repositoryItemLookUpEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
    this.ReportsColumn022 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsLookUpI = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
    this.ReportsColumn023 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsColumn024 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsColumn025 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsLookUpD = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
    this.ReportsColumn028 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsColumn034 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsColumn035 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.MainGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
    this.MainColumn019 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.MainColumn001 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.MainColumn002 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.MainColumn003 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.MainColumn004 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.MainColumn005 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.MainColumn006 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.MainColumn007 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.MainColumn008 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.MainColumn009 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.MainColumn010 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.MainColumn015 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.MainColumn016 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.MainColumn017 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.MainColumn018 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsColumn029 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsColumn036 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ReportsColumn037 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ContextHelp = new System.Windows.Forms.HelpProvider();
    this.InventoryView = new System.Data.DataView();
    this.InventoryDataSet = new LorveNia.dsInventory();
    this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
    this.checkBox1 = new System.Windows.Forms.CheckBox();
    this.button2 = new System.Windows.Forms.Button();
    this.label10 = new System.Windows.Forms.Label();
    this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
    this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
    this.label9 = new System.Windows.Forms.Label();
    this.ReportTypeCombo = new System.Windows.Forms.ComboBox();
    this.label14 = new System.Windows.Forms.Label();
    this.ReportTabs = new DevExpress.XtraTab.XtraTabControl();
    this.FirstTabPage = new DevExpress.XtraTab.XtraTabPage();
    this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
    this.splitContainerControl3 = new DevExpress.XtraEditors.SplitContainerControl();
    this.ShowFieldECheck = new DevExpress.XtraEditors.CheckEdit();
    this.ShowFieldDCheck = new DevExpress.XtraEditors.CheckEdit();
    this.ShowFieldCCheck = new DevExpress.XtraEditors.CheckEdit();
    this.ProvideByColumnsCheck = new DevExpress.XtraEditors.CheckEdit();
    this.ChartTypeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
    this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
    this.PivotGrid = new DevExpress.XtraPivotGrid.PivotGridControl();
    this.PivotView = new System.Data.DataView();
    this.PivotFieldA = new DevExpress.XtraPivotGrid.PivotGridField();
    this.PivotFieldF = new DevExpress.XtraPivotGrid.PivotGridField();
    this.PivotFieldB = new DevExpress.XtraPivotGrid.PivotGridField();
    this.PivotFieldC = new DevExpress.XtraPivotGrid.PivotGridField();
    this.PivotFieldD = new DevExpress.XtraPivotGrid.PivotGridField();
    this.PivotFieldE = new DevExpress.XtraPivotGrid.PivotGridField();
    this.ChartControl = new DevExpress.XtraCharts.ChartControl();
    this.CommonDataSet = new LorveNia.dsCommon();
    this.ExportSaveDialog = new System.Windows.Forms.SaveFileDialog();
    this.DetailView = new System.Data.DataView();
    this.SummaryView = new System.Data.DataView();
    this.TotalView = new System.Data.DataView();
    this.originalView = new System.Data.DataView();
    this.StockView = new System.Data.DataView();
    this.ItemView = new System.Data.DataView();
    this.LocationView = new System.Data.DataView();
    this.StockViewB = new System.Data.DataView();
    this.ValuationView = new System.Data.DataView();
    this.ReadViewB = new System.Data.DataView();
    this.ReportsDataSet = new LorveNia.dsReports();
    this.ReportsView = new System.Data.DataView();
    this.SettingsTabs = new System.Windows.Forms.TabControl();
    this.tabPage1 = new System.Windows.Forms.TabPage();
    this.tabPage2 = new System.Windows.Forms.TabPage();
    this.splitContainerControl4 = new DevExpress.XtraEditors.SplitContainerControl();
    this.checkBox3 = new System.Windows.Forms.CheckBox();
    this.comboBox1 = new System.Windows.Forms.ComboBox();
    this.label4 = new System.Windows.Forms.Label();
    this.label3 = new System.Windows.Forms.Label();
    this.checkBox2 = new System.Windows.Forms.CheckBox();
    this.ApplyButton = new System.Windows.Forms.Button();
    this.rangeToBox = new AmountTextBox2();
    this.RangeToView = new System.Data.DataView();
    this.rangeFromBox = new AmountTextBox2();
    this.RangeFromView = new System.Data.DataView();
    this.label1 = new System.Windows.Forms.Label();
    this.dateTimePicker3 = new System.Windows.Forms.DateTimePicker();
    this.ToDatePicker = new System.Windows.Forms.DateTimePicker();
    this.label2 = new System.Windows.Forms.Label();
    this.BalanceGrid = new DevExpress.XtraGrid.GridControl();
    this.workingView = new System.Data.DataView();
    this.BalanceGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
    this.FilterColumn001 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.FilterColumn002 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.FilterColumn003 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.FilterColumn004 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.FilterColumn005 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.FilterColumn006 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.FilterColumn007 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.FilterColumn008 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.FilterColumn009 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.FilterColumn010 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.FilterColumn011 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.FilterColumn012 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.FilterColumn013 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ExportColumn001 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ExportColumn002 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ExportColumn003 = new DevExpress.XtraGrid.Columns.GridColumn();
    this.ExportView = new System.Data.DataView();
    ((System.ComponentModel.ISupportInitialize)(this.DetailGridView)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.ProductLookUp)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.MainGrid)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.ReportsViewB)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.InventoryReportDataSet)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.SummaryGridView)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.ReportsLookUpE)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.ReportsLookUpJ)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.ReportsLookUpK)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.ReportsLookUpL)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.TotalGridView)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.ReadLookUp)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.SummaryGridViewB)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.ReportsLookUpF)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.ReportsLookUpG)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.TotalGridViewB)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.ReportsLookUpH)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.GroupGridView)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.GroupGridViewB)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.ReportsGridView)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.ReportsLookUpC)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.ReportsLookUpA)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit4)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.ReportsLookUpI)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.ReportsLookUpD)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.MainGridView)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.InventoryView)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.InventoryDataSet)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
    this.splitContainerControl1.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.ReportTabs)).BeginInit();
    this.ReportTabs.SuspendLayout();
    this.FirstTabPage.SuspendLayout();
    this.xtraTabPage2.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).BeginInit();
    this.splitContainerControl3.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.ShowFieldECheck.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.ShowFieldDCheck.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.ShowFieldCCheck.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.ProvideByColumnsCheck.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.ChartTypeCombo.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
    this.splitContainerControl2.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.PivotGrid)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.PivotView)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.ChartControl)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(xyDiagram3D1)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(bar3DSeriesLabel1)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(sideBySideBar3DSeriesView1)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(bar3DSeriesLabel2)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(sideBySideBar3DSeriesView2)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(bar3DSeriesLabel3)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(sideBySideBar3DSeriesView3)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.CommonDataSet)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.DetailView)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.SummaryView)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.TotalView)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.originalView)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.StockView)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.ItemView)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.LocationView)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.StockViewB)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.ValuationView)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.ReadViewB)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.ReportsDataSet)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.ReportsView)).BeginInit();
    this.SettingsTabs.SuspendLayout();
    this.tabPage1.SuspendLayout();
    this.tabPage2.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl4)).BeginInit();
    this.splitContainerControl4.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.rangeToBox.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.RangeToView)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.rangeFromBox.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.RangeFromView)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.BalanceGrid)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.workingView)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.BalanceGridView)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.ExportView)).BeginInit();
    this.SuspendLayout();
    // 
    // DetailGridView
    // 
    this.DetailGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
    this.MainColumn011,
    this.MainColumn012,
    this.MainColumn013,
    this.MainColumn014});
    this.DetailGridView.GridControl = this.MainGrid;
    this.DetailGridView.Name = StringTable.Lookup(686255);
    this.DetailGridView.OptionsBehavior.Editable = false;
    this.DetailGridView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
    this.DetailGridView.OptionsView.ShowGroupPanel = false;
    // 
    // MainColumn011
    // 
    this.MainColumn011.Caption = StringTable.Lookup(686317);
    this.MainColumn011.ColumnEdit = this.ProductLookUp;
    this.MainColumn011.FieldName = StringTable.Lookup(26167);
    this.MainColumn011.Name = StringTable.Lookup(686317);
    this.MainColumn011.OptionsColumn.AllowEdit = false;
    this.MainColumn011.Visible = true;
    this.MainColumn011.VisibleIndex = 0;
    this.MainColumn011.Width = 125;
    // 
    // ProductLookUp
    // 
    this.ProductLookUp.AutoHeight = false;
    this.ProductLookUp.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
    this.ProductLookUp.DisplayMember = StringTable.Lookup(28831);
    this.ProductLookUp.Name = StringTable.Lookup(687022);
    this.ProductLookUp.NullText = "";
    this.ProductLookUp.ValueMember = StringTable.Lookup(26531);
    // 
    // MainColumn012
    // 
    this.MainColumn012.Caption = StringTable.Lookup(686328);
    this.MainColumn012.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.MainColumn012.FieldName = StringTable.Lookup(356437);
    this.MainColumn012.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.MainColumn012.Name = StringTable.Lookup(686328);
    this.MainColumn012.Visible = true;
    this.MainColumn012.VisibleIndex = 1;
    this.MainColumn012.Width = 90;
    // 
    // MainColumn013
    // 
    this.MainColumn013.Caption = StringTable.Lookup(686279);
    this.MainColumn013.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.MainColumn013.FieldName = StringTable.Lookup(356445);
    this.MainColumn013.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.MainColumn013.Name = StringTable.Lookup(686279);
    this.MainColumn013.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringTable.Lookup(29676), StringTable.Lookup(686850))});
    this.MainColumn013.Visible = true;
    this.MainColumn013.VisibleIndex = 2;
    this.MainColumn013.Width = 90;
    // 
    // MainColumn014
    // 
    this.MainColumn014.Caption = StringTable.Lookup(686290);
    this.MainColumn014.FieldName = StringTable.Lookup(24433);
    this.MainColumn014.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.MainColumn014.Name = StringTable.Lookup(686290);
    this.MainColumn014.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringTable.Lookup(27627), StringTable.Lookup(686850))});
    this.MainColumn014.Width = 110;
    // 
    // MainGrid
    // 
    this.MainGrid.DataSource = this.ReportsViewB;
    this.MainGrid.Dock = System.Windows.Forms.DockStyle.Fill;
    gridLevelNode1.LevelTemplate = this.DetailGridView;
    gridLevelNode1.RelationName = StringTable.Lookup(356368);
    gridLevelNode2.LevelTemplate = this.SummaryGridView;
    gridLevelNode2.RelationName = StringTable.Lookup(356783);
    gridLevelNode3.LevelTemplate = this.TotalGridView;
    gridLevelNode3.RelationName = StringTable.Lookup(31524);
    gridLevelNode4.LevelTemplate = this.SummaryGridViewB;
    gridLevelNode4.RelationName = StringTable.Lookup(356774);
    gridLevelNode5.LevelTemplate = this.TotalGridViewB;
    gridLevelNode5.RelationName = StringTable.Lookup(356788);
    gridLevelNode6.LevelTemplate = this.GroupGridView;
    gridLevelNode6.RelationName = StringTable.Lookup(356797);
    gridLevelNode7.LevelTemplate = this.GroupGridViewB;
    gridLevelNode7.RelationName = StringTable.Lookup(1038767);
    gridLevelNode8.LevelTemplate = this.ReportsGridView;
    gridLevelNode8.RelationName = StringTable.Lookup(356738);
    this.MainGrid.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
    gridLevelNode1,
    gridLevelNode2,
    gridLevelNode3,
    gridLevelNode4,
    gridLevelNode5,
    gridLevelNode6,
    gridLevelNode7,
    gridLevelNode8});
    this.MainGrid.Location = new System.Drawing.Point(0, 0);
    this.MainGrid.MainView = this.MainGridView;
    this.MainGrid.Name = StringTable.Lookup(687264);
    this.MainGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
    this.ProductLookUp,
    this.ReadLookUp,
    this.ReportsLookUpA,
    this.repositoryItemLookUpEdit4,
    this.ReportsLookUpC,
    this.ReportsLookUpD,
    this.ReportsLookUpF,
    this.ReportsLookUpG,
    this.ReportsLookUpI,
    this.ReportsLookUpE,
    this.ReportsLookUpH,
    this.ReportsLookUpJ,
    this.ReportsLookUpK,
    this.ReportsLookUpL});
    this.MainGrid.Size = new System.Drawing.Size(777, 247);
    this.MainGrid.TabIndex = 0;
    this.MainGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
    this.SummaryGridView,
    this.TotalGridView,
    this.SummaryGridViewB,
    this.TotalGridViewB,
    this.GroupGridView,
    this.GroupGridViewB,
    this.ReportsGridView,
    this.MainGridView,
    this.DetailGridView});
    // 
    // ReportsViewB
    // 
    this.ReportsViewB.Table = this.InventoryReportDataSet.SummaryTable;
    // 
    // InventoryReportDataSet
    // 
    this.InventoryReportDataSet.DataSetName = StringTable.Lookup(552620);
    this.InventoryReportDataSet.Locale = new System.Globalization.CultureInfo(StringTable.Lookup(31595));
    this.InventoryReportDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
    // 
    // SummaryGridView
    // 
    this.SummaryGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
    this.ReadColumn047,
    this.ReadColumn048,
    this.ReadColumn049,
    this.ReadColumn050,
    this.ReadColumn051,
    this.ReadColumn052,
    this.ReadColumn053,
    this.ReadColumn054,
    this.ReadColumn055,
    this.ReadColumn056,
    this.ReadColumn057,
    this.ReadColumn058});
    this.SummaryGridView.GridControl = this.MainGrid;
    this.SummaryGridView.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
    new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringTable.Lookup(355806), this.ReadColumn049, StringTable.Lookup(686884))});
    this.SummaryGridView.Name = StringTable.Lookup(686571);
    this.SummaryGridView.OptionsBehavior.Editable = false;
    this.SummaryGridView.OptionsDetail.ShowDetailTabs = false;
    this.SummaryGridView.OptionsPrint.ExpandAllDetails = true;
    this.SummaryGridView.OptionsPrint.PrintDetails = true;
    this.SummaryGridView.OptionsView.ColumnAutoWidth = false;
    this.SummaryGridView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
    this.SummaryGridView.OptionsView.ShowFooter = true;
    this.SummaryGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.OnGridPopupMenuShowing);
    // 
    // ReadColumn047
    // 
    this.ReadColumn047.Caption = StringTable.Lookup(682787);
    this.ReadColumn047.FieldName = StringTable.Lookup(27644);
    this.ReadColumn047.Name = StringTable.Lookup(682787);
    this.ReadColumn047.Visible = true;
    this.ReadColumn047.VisibleIndex = 0;
    this.ReadColumn047.Width = 110;
    // 
    // ReadColumn048
    // 
    this.ReadColumn048.Caption = StringTable.Lookup(682798);
    this.ReadColumn048.DisplayFormat.FormatString = StringTable.Lookup(687249);
    this.ReadColumn048.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
    this.ReadColumn048.FieldName = StringTable.Lookup(24248);
    this.ReadColumn048.Name = StringTable.Lookup(682798);
    this.ReadColumn048.Visible = true;
    this.ReadColumn048.VisibleIndex = 1;
    // 
    // ReadColumn049
    // 
    this.ReadColumn049.Caption = StringTable.Lookup(682005);
    this.ReadColumn049.DisplayFormat.FormatString = StringTable.Lookup(686850);
    this.ReadColumn049.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn049.FieldName = StringTable.Lookup(355806);
    this.ReadColumn049.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.ReadColumn049.Name = StringTable.Lookup(682005);
    this.ReadColumn049.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringTable.Lookup(355806), StringTable.Lookup(686884))});
    this.ReadColumn049.Visible = true;
    this.ReadColumn049.VisibleIndex = 2;
    // 
    // ReadColumn050
    // 
    this.ReadColumn050.Caption = StringTable.Lookup(682074);
    this.ReadColumn050.DisplayFormat.FormatString = StringTable.Lookup(687249);
    this.ReadColumn050.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
    this.ReadColumn050.FieldName = StringTable.Lookup(24194);
    this.ReadColumn050.Name = StringTable.Lookup(682074);
    this.ReadColumn050.Visible = true;
    this.ReadColumn050.VisibleIndex = 3;
    // 
    // ReadColumn051
    // 
    this.ReadColumn051.Caption = StringTable.Lookup(682136);
    this.ReadColumn051.FieldName = StringTable.Lookup(29567);
    this.ReadColumn051.Name = StringTable.Lookup(682136);
    this.ReadColumn051.Visible = true;
    this.ReadColumn051.VisibleIndex = 4;
    this.ReadColumn051.Width = 175;
    // 
    // ReadColumn052
    // 
    this.ReadColumn052.Caption = StringTable.Lookup(682291);
    this.ReadColumn052.ColumnEdit = this.ReportsLookUpE;
    this.ReadColumn052.FieldName = StringTable.Lookup(354859);
    this.ReadColumn052.Name = StringTable.Lookup(682291);
    this.ReadColumn052.Visible = true;
    this.ReadColumn052.VisibleIndex = 5;
    this.ReadColumn052.Width = 175;
    // 
    // ReportsLookUpE
    // 
    this.ReportsLookUpE.AutoHeight = false;
    this.ReportsLookUpE.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
    this.ReportsLookUpE.DisplayMember = StringTable.Lookup(28831);
    this.ReportsLookUpE.Name = StringTable.Lookup(688691);
    this.ReportsLookUpE.NullText = "";
    this.ReportsLookUpE.ValueMember = StringTable.Lookup(26531);
    // 
    // ReadColumn053
    // 
    this.ReadColumn053.Caption = StringTable.Lookup(682358);
    this.ReadColumn053.DisplayFormat.FormatString = StringTable.Lookup(687249);
    this.ReadColumn053.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
    this.ReadColumn053.FieldName = StringTable.Lookup(24337);
    this.ReadColumn053.Name = StringTable.Lookup(682358);
    this.ReadColumn053.Visible = true;
    this.ReadColumn053.VisibleIndex = 6;
    // 
    // ReadColumn054
    // 
    this.ReadColumn054.Caption = StringTable.Lookup(682425);
    this.ReadColumn054.ColumnEdit = this.ReportsLookUpJ;
    this.ReadColumn054.FieldName = StringTable.Lookup(29260);
    this.ReadColumn054.Name = StringTable.Lookup(682425);
    this.ReadColumn054.Visible = true;
    this.ReadColumn054.VisibleIndex = 7;
    this.ReadColumn054.Width = 110;
    // 
    // ReportsLookUpJ
    // 
    this.ReportsLookUpJ.AutoHeight = false;
    this.ReportsLookUpJ.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
    this.ReportsLookUpJ.DisplayMember = StringTable.Lookup(28831);
    this.ReportsLookUpJ.Name = StringTable.Lookup(688652);
    this.ReportsLookUpJ.NullText = "";
    this.ReportsLookUpJ.ValueMember = StringTable.Lookup(26531);
    // 
    // ReadColumn055
    // 
    this.ReadColumn055.Caption = StringTable.Lookup(682482);
    this.ReadColumn055.ColumnEdit = this.ReportsLookUpK;
    this.ReadColumn055.FieldName = StringTable.Lookup(29191);
    this.ReadColumn055.Name = StringTable.Lookup(682482);
    this.ReadColumn055.Visible = true;
    this.ReadColumn055.VisibleIndex = 8;
    this.ReadColumn055.Width = 110;
    // 
    // ReportsLookUpK
    // 
    this.ReportsLookUpK.AutoHeight = false;
    this.ReportsLookUpK.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
    this.ReportsLookUpK.DisplayMember = StringTable.Lookup(28831);
    this.ReportsLookUpK.Name = StringTable.Lookup(981841);
    this.ReportsLookUpK.NullText = "";
    this.ReportsLookUpK.ValueMember = StringTable.Lookup(26531);
    // 
    // ReadColumn056
    // 
    this.ReadColumn056.Caption = StringTable.Lookup(688494);
    this.ReadColumn056.ColumnEdit = this.ReportsLookUpL;
    this.ReadColumn056.FieldName = StringTable.Lookup(29185);
    this.ReadColumn056.Name = StringTable.Lookup(688494);
    this.ReadColumn056.Visible = true;
    this.ReadColumn056.VisibleIndex = 9;
    this.ReadColumn056.Width = 110;
    // 
    // ReportsLookUpL
    // 
    this.ReportsLookUpL.AutoHeight = false;
    this.ReportsLookUpL.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
    this.ReportsLookUpL.DisplayMember = StringTable.Lookup(28831);
    this.ReportsLookUpL.Name = StringTable.Lookup(981930);
    this.ReportsLookUpL.NullText = "";
    this.ReportsLookUpL.ValueMember = StringTable.Lookup(26531);
    // 
    // ReadColumn057
    // 
    this.ReadColumn057.Caption = StringTable.Lookup(688509);
    this.ReadColumn057.ColumnEdit = this.ProductLookUp;
    this.ReadColumn057.FieldName = StringTable.Lookup(26167);
    this.ReadColumn057.Name = StringTable.Lookup(688509);
    this.ReadColumn057.Visible = true;
    this.ReadColumn057.VisibleIndex = 10;
    this.ReadColumn057.Width = 125;
    // 
    // ReadColumn058
    // 
    this.ReadColumn058.Caption = StringTable.Lookup(688456);
    this.ReadColumn058.FieldName = StringTable.Lookup(24381);
    this.ReadColumn058.Name = StringTable.Lookup(688456);
    this.ReadColumn058.Visible = true;
    this.ReadColumn058.VisibleIndex = 11;
    // 
    // TotalGridView
    // 
    this.TotalGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
    this.ReadColumn059,
    this.ReadColumn060,
    this.ReadColumn061,
    this.ReadColumn062,
    this.ReadColumn063,
    this.ReadColumn064,
    this.ReadColumn065,
    this.ReadColumn066,
    this.ReadColumn067,
    this.ReadColumn068});
    this.TotalGridView.GridControl = this.MainGrid;
    this.TotalGridView.Name = StringTable.Lookup(684107);
    this.TotalGridView.OptionsBehavior.Editable = false;
    this.TotalGridView.OptionsView.ShowGroupPanel = false;
    // 
    // ReadColumn059
    // 
    this.ReadColumn059.Caption = StringTable.Lookup(688471);
    this.ReadColumn059.FieldName = StringTable.Lookup(24433);
    this.ReadColumn059.Name = StringTable.Lookup(688471);
    this.ReadColumn059.Visible = true;
    this.ReadColumn059.VisibleIndex = 0;
    this.ReadColumn059.Width = 110;
    // 
    // ReadColumn060
    // 
    this.ReadColumn060.Caption = StringTable.Lookup(688546);
    this.ReadColumn060.FieldName = StringTable.Lookup(28831);
    this.ReadColumn060.Name = StringTable.Lookup(688546);
    this.ReadColumn060.Visible = true;
    this.ReadColumn060.VisibleIndex = 1;
    this.ReadColumn060.Width = 175;
    // 
    // ReadColumn061
    // 
    this.ReadColumn061.Caption = StringTable.Lookup(688561);
    this.ReadColumn061.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn061.FieldName = StringTable.Lookup(24908);
    this.ReadColumn061.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.ReadColumn061.Name = StringTable.Lookup(688561);
    this.ReadColumn061.Visible = true;
    this.ReadColumn061.VisibleIndex = 2;
    // 
    // ReadColumn062
    // 
    this.ReadColumn062.Caption = StringTable.Lookup(688572);
    this.ReadColumn062.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn062.FieldName = StringTable.Lookup(219552);
    this.ReadColumn062.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.ReadColumn062.Name = StringTable.Lookup(688572);
    this.ReadColumn062.Visible = true;
    this.ReadColumn062.VisibleIndex = 3;
    // 
    // ReadColumn063
    // 
    this.ReadColumn063.Caption = StringTable.Lookup(688523);
    this.ReadColumn063.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn063.FieldName = StringTable.Lookup(100286);
    this.ReadColumn063.Name = StringTable.Lookup(688523);
    this.ReadColumn063.Visible = true;
    this.ReadColumn063.VisibleIndex = 4;
    // 
    // ReadColumn064
    // 
    this.ReadColumn064.Caption = StringTable.Lookup(688534);
    this.ReadColumn064.ColumnEdit = this.ReadLookUp;
    this.ReadColumn064.FieldName = StringTable.Lookup(101158);
    this.ReadColumn064.Name = StringTable.Lookup(688534);
    this.ReadColumn064.OptionsColumn.AllowEdit = false;
    this.ReadColumn064.Visible = true;
    this.ReadColumn064.VisibleIndex = 5;
    this.ReadColumn064.Width = 125;
    // 
    // ReadLookUp
    // 
    this.ReadLookUp.AutoHeight = false;
    this.ReadLookUp.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
    this.ReadLookUp.DisplayMember = StringTable.Lookup(28831);
    this.ReadLookUp.Name = StringTable.Lookup(686366);
    this.ReadLookUp.NullText = "";
    this.ReadLookUp.ValueMember = StringTable.Lookup(26531);
    // 
    // ReadColumn065
    // 
    this.ReadColumn065.Caption = StringTable.Lookup(688601);
    this.ReadColumn065.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn065.FieldName = StringTable.Lookup(100266);
    this.ReadColumn065.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.ReadColumn065.Name = StringTable.Lookup(688601);
    this.ReadColumn065.Visible = true;
    this.ReadColumn065.VisibleIndex = 6;
    // 
    // ReadColumn066
    // 
    this.ReadColumn066.Caption = StringTable.Lookup(753214);
    this.ReadColumn066.FieldName = StringTable.Lookup(27644);
    this.ReadColumn066.Name = StringTable.Lookup(753214);
    this.ReadColumn066.Visible = true;
    this.ReadColumn066.VisibleIndex = 7;
    // 
    // ReadColumn067
    // 
    this.ReadColumn067.Caption = StringTable.Lookup(688639);
    this.ReadColumn067.DisplayFormat.FormatString = StringTable.Lookup(687249);
    this.ReadColumn067.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
    this.ReadColumn067.FieldName = StringTable.Lookup(24248);
    this.ReadColumn067.Name = StringTable.Lookup(688639);
    this.ReadColumn067.Visible = true;
    this.ReadColumn067.VisibleIndex = 8;
    // 
    // ReadColumn068
    // 
    this.ReadColumn068.Caption = StringTable.Lookup(688586);
    this.ReadColumn068.ColumnEdit = this.ProductLookUp;
    this.ReadColumn068.FieldName = StringTable.Lookup(26167);
    this.ReadColumn068.Name = StringTable.Lookup(688586);
    this.ReadColumn068.OptionsColumn.AllowEdit = false;
    this.ReadColumn068.Visible = true;
    this.ReadColumn068.VisibleIndex = 9;
    // 
    // SummaryGridViewB
    // 
    this.SummaryGridViewB.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
    this.ReadColumn001,
    this.ReadColumn002,
    this.ReadColumn003,
    this.ReadColumn004,
    this.ReadColumn005,
    this.ReadColumn006,
    this.ReadColumn007,
    this.ReadColumn008,
    this.ReadColumn009,
    this.ReadColumn010,
    this.ReadColumn011,
    this.ReadColumn012,
    this.ReadColumn013,
    this.ReadColumn014,
    this.ReadColumn015,
    this.ReadColumn016,
    this.ReadColumn017,
    this.ReadColumn018,
    this.ReadColumn019,
    this.ReadColumn020,
    this.ReadColumn021,
    this.ReadColumn022,
    this.ReportsColumn001,
    this.ReportsColumn002,
    this.ReportsColumn026,
    this.ReportsColumn030,
    this.ReportsColumn031,
    this.ReportsColumn038,
    this.ReportsColumn039});
    this.SummaryGridViewB.GridControl = this.MainGrid;
    this.SummaryGridViewB.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
    new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringTable.Lookup(24908), this.ReadColumn003, ""),
    new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Average, StringTable.Lookup(25750), this.ReadColumn004, StringTable.Lookup(686884)),
    new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringTable.Lookup(29684), this.ReadColumn005, StringTable.Lookup(686884)),
    new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringTable.Lookup(27535), this.ReadColumn007, StringTable.Lookup(686884)),
    new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringTable.Lookup(100266), this.ReadColumn010, ""),
    new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringTable.Lookup(356705), this.ReadColumn011, ""),
    new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringTable.Lookup(29663), this.ReadColumn019, StringTable.Lookup(686884))});
    this.SummaryGridViewB.Name = StringTable.Lookup(683966);
    this.SummaryGridViewB.OptionsBehavior.Editable = false;
    this.SummaryGridViewB.OptionsDetail.ShowDetailTabs = false;
    this.SummaryGridViewB.OptionsPrint.ExpandAllDetails = true;
    this.SummaryGridViewB.OptionsPrint.PrintDetails = true;
    this.SummaryGridViewB.OptionsView.ColumnAutoWidth = false;
    this.SummaryGridViewB.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
    this.SummaryGridViewB.OptionsView.ShowFooter = true;
    this.SummaryGridViewB.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.OnGridPopupMenuShowing);
    // 
    // ReadColumn001
    // 
    this.ReadColumn001.Caption = StringTable.Lookup(686369);
    this.ReadColumn001.FieldName = StringTable.Lookup(24433);
    this.ReadColumn001.Name = StringTable.Lookup(686369);
    this.ReadColumn001.Visible = true;
    this.ReadColumn001.VisibleIndex = 0;
    this.ReadColumn001.Width = 90;
    // 
    // ReadColumn002
    // 
    this.ReadColumn002.Caption = StringTable.Lookup(686380);
    this.ReadColumn002.FieldName = StringTable.Lookup(28831);
    this.ReadColumn002.Name = StringTable.Lookup(686380);
    this.ReadColumn002.Visible = true;
    this.ReadColumn002.VisibleIndex = 1;
    this.ReadColumn002.Width = 175;
    // 
    // ReadColumn003
    // 
    this.ReadColumn003.Caption = StringTable.Lookup(686355);
    this.ReadColumn003.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn003.FieldName = StringTable.Lookup(24908);
    this.ReadColumn003.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn003.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.ReadColumn003.Name = StringTable.Lookup(686355);
    this.ReadColumn003.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
    this.ReadColumn003.Visible = true;
    this.ReadColumn003.VisibleIndex = 2;
    // 
    // ReadColumn004
    // 
    this.ReadColumn004.Caption = StringTable.Lookup(686456);
    this.ReadColumn004.DisplayFormat.FormatString = StringTable.Lookup(686850);
    this.ReadColumn004.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn004.FieldName = StringTable.Lookup(25750);
    this.ReadColumn004.GroupFormat.FormatString = StringTable.Lookup(686850);
    this.ReadColumn004.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn004.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.ReadColumn004.Name = StringTable.Lookup(686456);
    this.ReadColumn004.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Average, StringTable.Lookup(25750), StringTable.Lookup(686884))});
    this.ReadColumn004.Visible = true;
    this.ReadColumn004.VisibleIndex = 3;
    // 
    // ReadColumn005
    // 
    this.ReadColumn005.Caption = StringTable.Lookup(687054);
    this.ReadColumn005.DisplayFormat.FormatString = StringTable.Lookup(686850);
    this.ReadColumn005.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn005.FieldName = StringTable.Lookup(29684);
    this.ReadColumn005.GroupFormat.FormatString = StringTable.Lookup(686850);
    this.ReadColumn005.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn005.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.ReadColumn005.Name = StringTable.Lookup(687054);
    this.ReadColumn005.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringTable.Lookup(29684), StringTable.Lookup(686884))});
    this.ReadColumn005.Visible = true;
    this.ReadColumn005.VisibleIndex = 4;
    // 
    // ReadColumn006
    // 
    this.ReadColumn006.Caption = StringTable.Lookup(686984);
    this.ReadColumn006.DisplayFormat.FormatString = StringTable.Lookup(686850);
    this.ReadColumn006.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn006.FieldName = StringTable.Lookup(27803);
    this.ReadColumn006.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.ReadColumn006.Name = StringTable.Lookup(686984);
    this.ReadColumn006.Visible = true;
    this.ReadColumn006.VisibleIndex = 5;
    // 
    // ReadColumn007
    // 
    this.ReadColumn007.Caption = StringTable.Lookup(686999);
    this.ReadColumn007.DisplayFormat.FormatString = StringTable.Lookup(686850);
    this.ReadColumn007.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn007.FieldName = StringTable.Lookup(27535);
    this.ReadColumn007.GroupFormat.FormatString = StringTable.Lookup(686850);
    this.ReadColumn007.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn007.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.ReadColumn007.Name = StringTable.Lookup(686999);
    this.ReadColumn007.Visible = true;
    this.ReadColumn007.VisibleIndex = 6;
    // 
    // ReadColumn008
    // 
    this.ReadColumn008.Caption = StringTable.Lookup(687043);
    this.ReadColumn008.FieldName = StringTable.Lookup(26899);
    this.ReadColumn008.Name = StringTable.Lookup(687043);
    this.ReadColumn008.Visible = true;
    this.ReadColumn008.VisibleIndex = 7;
    this.ReadColumn008.Width = 90;
    // 
    // ReadColumn009
    // 
    this.ReadColumn009.Caption = StringTable.Lookup(686407);
    this.ReadColumn009.DisplayFormat.FormatString = StringTable.Lookup(687249);
    this.ReadColumn009.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
    this.ReadColumn009.FieldName = StringTable.Lookup(26936);
    this.ReadColumn009.Name = StringTable.Lookup(686407);
    this.ReadColumn009.Visible = true;
    this.ReadColumn009.VisibleIndex = 8;
    // 
    // ReadColumn010
    // 
    this.ReadColumn010.Caption = StringTable.Lookup(686418);
    this.ReadColumn010.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn010.FieldName = StringTable.Lookup(100266);
    this.ReadColumn010.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn010.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.ReadColumn010.Name = StringTable.Lookup(686418);
    this.ReadColumn010.Visible = true;
    this.ReadColumn010.VisibleIndex = 9;
    // 
    // ReadColumn011
    // 
    this.ReadColumn011.Caption = StringTable.Lookup(686520);
    this.ReadColumn011.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn011.FieldName = StringTable.Lookup(356705);
    this.ReadColumn011.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn011.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.ReadColumn011.Name = StringTable.Lookup(686520);
    this.ReadColumn011.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
    this.ReadColumn011.Visible = true;
    this.ReadColumn011.VisibleIndex = 10;
    // 
    // ReadColumn012
    // 
    this.ReadColumn012.Caption = StringTable.Lookup(686471);
    this.ReadColumn012.DisplayFormat.FormatString = StringTable.Lookup(687249);
    this.ReadColumn012.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
    this.ReadColumn012.FieldName = StringTable.Lookup(100232);
    this.ReadColumn012.Name = StringTable.Lookup(686471);
    this.ReadColumn012.Visible = true;
    this.ReadColumn012.VisibleIndex = 11;
    // 
    // ReadColumn013
    // 
    this.ReadColumn013.Caption = StringTable.Lookup(684220);
    this.ReadColumn013.ColumnEdit = this.ReadLookUp;
    this.ReadColumn013.FieldName = StringTable.Lookup(101158);
    this.ReadColumn013.Name = StringTable.Lookup(684220);
    this.ReadColumn013.OptionsColumn.AllowEdit = false;
    this.ReadColumn013.Visible = true;
    this.ReadColumn013.VisibleIndex = 12;
    this.ReadColumn013.Width = 125;
    // 
    // ReadColumn014
    // 
    this.ReadColumn014.Caption = StringTable.Lookup(684171);
    this.ReadColumn014.ColumnEdit = this.ProductLookUp;
    this.ReadColumn014.FieldName = StringTable.Lookup(26167);
    this.ReadColumn014.Name = StringTable.Lookup(684171);
    this.ReadColumn014.OptionsColumn.AllowEdit = false;
    this.ReadColumn014.Visible = true;
    this.ReadColumn014.VisibleIndex = 13;
    this.ReadColumn014.Width = 125;
    // 
    // ReadColumn015
    // 
    this.ReadColumn015.Caption = StringTable.Lookup(684283);
    this.ReadColumn015.FieldName = StringTable.Lookup(100176);
    this.ReadColumn015.Name = StringTable.Lookup(684283);
    this.ReadColumn015.Visible = true;
    this.ReadColumn015.VisibleIndex = 14;
    // 
    // ReadColumn016
    // 
    this.ReadColumn016.Caption = StringTable.Lookup(684251);
    this.ReadColumn016.FieldName = StringTable.Lookup(355659);
    this.ReadColumn016.Name = StringTable.Lookup(684251);
    this.ReadColumn016.Visible = true;
    this.ReadColumn016.VisibleIndex = 15;
    // 
    // ReadColumn017
    // 
    this.ReadColumn017.Caption = StringTable.Lookup(684391);
    this.ReadColumn017.FieldName = StringTable.Lookup(25514);
    this.ReadColumn017.Name = StringTable.Lookup(684391);
    this.ReadColumn017.Visible = true;
    this.ReadColumn017.VisibleIndex = 16;
    this.ReadColumn017.Width = 175;
    // 
    // ReadColumn018
    // 
    this.ReadColumn018.Caption = StringTable.Lookup(684365);
    this.ReadColumn018.FieldName = StringTable.Lookup(26954);
    this.ReadColumn018.Name = StringTable.Lookup(684365);
    this.ReadColumn018.Visible = true;
    this.ReadColumn018.VisibleIndex = 17;
    // 
    // ReadColumn019
    // 
    this.ReadColumn019.Caption = StringTable.Lookup(684463);
    this.ReadColumn019.DisplayFormat.FormatString = StringTable.Lookup(686850);
    this.ReadColumn019.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn019.FieldName = StringTable.Lookup(29663);
    this.ReadColumn019.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.ReadColumn019.Name = StringTable.Lookup(684463);
    this.ReadColumn019.Visible = true;
    this.ReadColumn019.VisibleIndex = 18;
    // 
    // ReadColumn020
    // 
    this.ReadColumn020.Caption = StringTable.Lookup(684515);
    this.ReadColumn020.FieldName = StringTable.Lookup(28719);
    this.ReadColumn020.Name = StringTable.Lookup(684515);
    this.ReadColumn020.Visible = true;
    this.ReadColumn020.VisibleIndex = 19;
    // 
    // ReadColumn021
    // 
    this.ReadColumn021.Caption = StringTable.Lookup(684491);
    this.ReadColumn021.FieldName = StringTable.Lookup(100164);
    this.ReadColumn021.Name = StringTable.Lookup(684491);
    this.ReadColumn021.Visible = true;
    this.ReadColumn021.VisibleIndex = 20;
    // 
    // ReadColumn022
    // 
    this.ReadColumn022.Caption = StringTable.Lookup(683569);
    this.ReadColumn022.FieldName = StringTable.Lookup(100253);
    this.ReadColumn022.Name = StringTable.Lookup(683569);
    this.ReadColumn022.Visible = true;
    this.ReadColumn022.VisibleIndex = 21;
    // 
    // ReportsColumn001
    // 
    this.ReportsColumn001.Caption = StringTable.Lookup(716818);
    this.ReportsColumn001.ColumnEdit = this.ReportsLookUpF;
    this.ReportsColumn001.FieldName = StringTable.Lookup(26586);
    this.ReportsColumn001.Name = StringTable.Lookup(716818);
    this.ReportsColumn001.Visible = true;
    this.ReportsColumn001.VisibleIndex = 22;
    // 
    // ReportsLookUpF
    // 
    this.ReportsLookUpF.AutoHeight = false;
    this.ReportsLookUpF.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
    this.ReportsLookUpF.DisplayMember = StringTable.Lookup(28831);
    this.ReportsLookUpF.Name = StringTable.Lookup(688906);
    this.ReportsLookUpF.NullText = "";
    this.ReportsLookUpF.ValueMember = StringTable.Lookup(26531);
    // 
    // ReportsColumn002
    // 
    this.ReportsColumn002.Caption = StringTable.Lookup(688745);
    this.ReportsColumn002.ColumnEdit = this.ReportsLookUpG;
    this.ReportsColumn002.FieldName = StringTable.Lookup(24387);
    this.ReportsColumn002.Name = StringTable.Lookup(688745);
    this.ReportsColumn002.Visible = true;
    this.ReportsColumn002.VisibleIndex = 23;
    // 
    // ReportsLookUpG
    // 
    this.ReportsLookUpG.AutoHeight = false;
    this.ReportsLookUpG.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
    this.ReportsLookUpG.DisplayMember = StringTable.Lookup(28831);
    this.ReportsLookUpG.Name = StringTable.Lookup(753188);
    this.ReportsLookUpG.NullText = "";
    this.ReportsLookUpG.ValueMember = StringTable.Lookup(26531);
    // 
    // ReportsColumn026
    // 
    this.ReportsColumn026.Caption = StringTable.Lookup(1038774);
    this.ReportsColumn026.FieldName = StringTable.Lookup(355597);
    this.ReportsColumn026.Name = StringTable.Lookup(1038774);
    this.ReportsColumn026.Visible = true;
    this.ReportsColumn026.VisibleIndex = 24;
    // 
    // ReportsColumn030
    // 
    this.ReportsColumn030.Caption = StringTable.Lookup(1038724);
    this.ReportsColumn030.FieldName = StringTable.Lookup(355973);
    this.ReportsColumn030.Name = StringTable.Lookup(1038724);
    this.ReportsColumn030.Visible = true;
    this.ReportsColumn030.VisibleIndex = 25;
    // 
    // ReportsColumn031
    // 
    this.ReportsColumn031.Caption = StringTable.Lookup(1038738);
    this.ReportsColumn031.FieldName = StringTable.Lookup(356146);
    this.ReportsColumn031.Name = StringTable.Lookup(1038738);
    this.ReportsColumn031.Visible = true;
    this.ReportsColumn031.VisibleIndex = 26;
    // 
    // ReportsColumn038
    // 
    this.ReportsColumn038.Caption = StringTable.Lookup(1038816);
    this.ReportsColumn038.DisplayFormat.FormatString = StringTable.Lookup(915115);
    this.ReportsColumn038.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReportsColumn038.FieldName = StringTable.Lookup(100161);
    this.ReportsColumn038.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.ReportsColumn038.Name = StringTable.Lookup(1038816);
    this.ReportsColumn038.Visible = true;
    this.ReportsColumn038.VisibleIndex = 27;
    // 
    // ReportsColumn039
    // 
    this.ReportsColumn039.Caption = StringTable.Lookup(1038830);
    this.ReportsColumn039.DisplayFormat.FormatString = StringTable.Lookup(686850);
    this.ReportsColumn039.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReportsColumn039.FieldName = StringTable.Lookup(100286);
    this.ReportsColumn039.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.ReportsColumn039.Name = StringTable.Lookup(1038830);
    this.ReportsColumn039.Visible = true;
    this.ReportsColumn039.VisibleIndex = 28;
    // 
    // TotalGridViewB
    // 
    this.TotalGridViewB.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
    this.ReadColumn023,
    this.ReadColumn024,
    this.ReadColumn025,
    this.ReadColumn026,
    this.ReadColumn027,
    this.ReadColumn028,
    this.ReadColumn029,
    this.ReadColumn030,
    this.ReadColumn031,
    this.ReadColumn032,
    this.ReadColumn033,
    this.ReadColumn034,
    this.ReadColumn035,
    this.ReadColumn036,
    this.ReadColumn039,
    this.ReadColumn040,
    this.ReadColumn037,
    this.ReadColumn038,
    this.ReadColumn041,
    this.ReadColumn042,
    this.ReadColumn043,
    this.ReadColumn044,
    this.ReadColumn045,
    this.ReadColumn046,
    this.gridColumn107,
    this.ReportsColumn027,
    this.ReportsColumn032,
    this.ReportsColumn033});
    this.TotalGridViewB.GridControl = this.MainGrid;
    this.TotalGridViewB.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
    new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringTable.Lookup(24908), this.ReadColumn025, ""),
    new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Average, StringTable.Lookup(25750), this.ReadColumn026, StringTable.Lookup(686884)),
    new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringTable.Lookup(29684), this.ReadColumn027, StringTable.Lookup(686884)),
    new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringTable.Lookup(27535), this.ReadColumn029, StringTable.Lookup(686884)),
    new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringTable.Lookup(100266), this.ReadColumn032, ""),
    new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Average, StringTable.Lookup(100161), this.ReadColumn033, ""),
    new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringTable.Lookup(29663), this.ReadColumn038, StringTable.Lookup(686884))});
    this.TotalGridViewB.Name = StringTable.Lookup(682583);
    this.TotalGridViewB.OptionsBehavior.Editable = false;
    this.TotalGridViewB.OptionsView.ColumnAutoWidth = false;
    this.TotalGridViewB.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
    this.TotalGridViewB.OptionsView.ShowFooter = true;
    this.TotalGridViewB.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.OnGridPopupMenuShowing);
    // 
    // ReadColumn023
    // 
    this.ReadColumn023.Caption = StringTable.Lookup(683626);
    this.ReadColumn023.FieldName = StringTable.Lookup(24433);
    this.ReadColumn023.Name = StringTable.Lookup(683626);
    this.ReadColumn023.Visible = true;
    this.ReadColumn023.VisibleIndex = 0;
    this.ReadColumn023.Width = 90;
    // 
    // ReadColumn024
    // 
    this.ReadColumn024.Caption = StringTable.Lookup(683598);
    this.ReadColumn024.FieldName = StringTable.Lookup(28831);
    this.ReadColumn024.Name = StringTable.Lookup(683598);
    this.ReadColumn024.Visible = true;
    this.ReadColumn024.VisibleIndex = 1;
    this.ReadColumn024.Width = 175;
    // 
    // ReadColumn025
    // 
    this.ReadColumn025.Caption = StringTable.Lookup(683912);
    this.ReadColumn025.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn025.FieldName = StringTable.Lookup(24908);
    this.ReadColumn025.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn025.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.ReadColumn025.Name = StringTable.Lookup(683912);
    this.ReadColumn025.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
    this.ReadColumn025.Visible = true;
    this.ReadColumn025.VisibleIndex = 2;
    // 
    // ReadColumn026
    // 
    this.ReadColumn026.Caption = StringTable.Lookup(683927);
    this.ReadColumn026.DisplayFormat.FormatString = StringTable.Lookup(686850);
    this.ReadColumn026.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn026.FieldName = StringTable.Lookup(25750);
    this.ReadColumn026.GroupFormat.FormatString = StringTable.Lookup(686850);
    this.ReadColumn026.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn026.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.ReadColumn026.Name = StringTable.Lookup(683927);
    this.ReadColumn026.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Average, StringTable.Lookup(25750), StringTable.Lookup(686884))});
    this.ReadColumn026.Visible = true;
    this.ReadColumn026.VisibleIndex = 3;
    // 
    // ReadColumn027
    // 
    this.ReadColumn027.Caption = StringTable.Lookup(684017);
    this.ReadColumn027.DisplayFormat.FormatString = StringTable.Lookup(686850);
    this.ReadColumn027.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn027.FieldName = StringTable.Lookup(29684);
    this.ReadColumn027.GroupFormat.FormatString = StringTable.Lookup(686850);
    this.ReadColumn027.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn027.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.ReadColumn027.Name = StringTable.Lookup(684017);
    this.ReadColumn027.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringTable.Lookup(29684), StringTable.Lookup(686884))});
    this.ReadColumn027.Visible = true;
    this.ReadColumn027.VisibleIndex = 4;
    // 
    // ReadColumn028
    // 
    this.ReadColumn028.Caption = StringTable.Lookup(684028);
    this.ReadColumn028.DisplayFormat.FormatString = StringTable.Lookup(686850);
    this.ReadColumn028.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn028.FieldName = StringTable.Lookup(27803);
    this.ReadColumn028.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.ReadColumn028.Name = StringTable.Lookup(684028);
    this.ReadColumn028.Visible = true;
    this.ReadColumn028.VisibleIndex = 5;
    // 
    // ReadColumn029
    // 
    this.ReadColumn029.Caption = StringTable.Lookup(683045);
    this.ReadColumn029.DisplayFormat.FormatString = StringTable.Lookup(686850);
    this.ReadColumn029.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn029.FieldName = StringTable.Lookup(27535);
    this.ReadColumn029.GroupFormat.FormatString = StringTable.Lookup(686850);
    this.ReadColumn029.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn029.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.ReadColumn029.Name = StringTable.Lookup(683045);
    this.ReadColumn029.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringTable.Lookup(27535), StringTable.Lookup(686884))});
    this.ReadColumn029.Visible = true;
    this.ReadColumn029.VisibleIndex = 6;
    // 
    // ReadColumn030
    // 
    this.ReadColumn030.Caption = StringTable.Lookup(683056);
    this.ReadColumn030.FieldName = StringTable.Lookup(29408);
    this.ReadColumn030.Name = StringTable.Lookup(683056);
    this.ReadColumn030.Visible = true;
    this.ReadColumn030.VisibleIndex = 7;
    // 
    // ReadColumn031
    // 
    this.ReadColumn031.Caption = StringTable.Lookup(683071);
    this.ReadColumn031.FieldName = StringTable.Lookup(27639);
    this.ReadColumn031.Name = StringTable.Lookup(683071);
    this.ReadColumn031.Visible = true;
    this.ReadColumn031.VisibleIndex = 8;
    // 
    // ReadColumn032
    // 
    this.ReadColumn032.Caption = StringTable.Lookup(683018);
    this.ReadColumn032.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn032.FieldName = StringTable.Lookup(100266);
    this.ReadColumn032.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn032.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.ReadColumn032.Name = StringTable.Lookup(683018);
    this.ReadColumn032.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
    this.ReadColumn032.Visible = true;
    this.ReadColumn032.VisibleIndex = 9;
    // 
    // ReadColumn033
    // 
    this.ReadColumn033.Caption = StringTable.Lookup(683033);
    this.ReadColumn033.DisplayFormat.FormatString = StringTable.Lookup(686850);
    this.ReadColumn033.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn033.FieldName = StringTable.Lookup(100161);
    this.ReadColumn033.GroupFormat.FormatString = StringTable.Lookup(686850);
    this.ReadColumn033.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn033.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.ReadColumn033.Name = StringTable.Lookup(683033);
    this.ReadColumn033.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringTable.Lookup(100161), StringTable.Lookup(686884))});
    this.ReadColumn033.Visible = true;
    this.ReadColumn033.VisibleIndex = 10;
    // 
    // ReadColumn034
    // 
    this.ReadColumn034.Caption = StringTable.Lookup(683108);
    this.ReadColumn034.ColumnEdit = this.ReadLookUp;
    this.ReadColumn034.FieldName = StringTable.Lookup(101158);
    this.ReadColumn034.Name = StringTable.Lookup(683108);
    this.ReadColumn034.OptionsColumn.AllowEdit = false;
    this.ReadColumn034.Visible = true;
    this.ReadColumn034.VisibleIndex = 11;
    this.ReadColumn034.Width = 125;
    // 
    // ReadColumn035
    // 
    this.ReadColumn035.Caption = StringTable.Lookup(683083);
    this.ReadColumn035.ColumnEdit = this.ProductLookUp;
    this.ReadColumn035.FieldName = StringTable.Lookup(26167);
    this.ReadColumn035.Name = StringTable.Lookup(683083);
    this.ReadColumn035.OptionsColumn.AllowEdit = false;
    this.ReadColumn035.Visible = true;
    this.ReadColumn035.VisibleIndex = 12;
    this.ReadColumn035.Width = 125;
    // 
    // ReadColumn036
    // 
    this.ReadColumn036.Caption = StringTable.Lookup(683094);
    this.ReadColumn036.FieldName = StringTable.Lookup(100299);
    this.ReadColumn036.Name = StringTable.Lookup(683094);
    this.ReadColumn036.Visible = true;
    this.ReadColumn036.VisibleIndex = 13;
    // 
    // ReadColumn039
    // 
    this.ReadColumn039.Caption = StringTable.Lookup(684268);
    this.ReadColumn039.FieldName = StringTable.Lookup(29260);
    this.ReadColumn039.Name = StringTable.Lookup(684268);
    this.ReadColumn039.Visible = true;
    this.ReadColumn039.VisibleIndex = 16;
    // 
    // ReadColumn040
    // 
    this.ReadColumn040.Caption = StringTable.Lookup(684002);
    this.ReadColumn040.FieldName = StringTable.Lookup(24073);
    this.ReadColumn040.Name = StringTable.Lookup(684002);
    this.ReadColumn040.Visible = true;
    this.ReadColumn040.VisibleIndex = 17;
    this.ReadColumn040.Width = 175;
    // 
    // ReadColumn037
    // 
    this.ReadColumn037.Caption = StringTable.Lookup(682657);
    this.ReadColumn037.FieldName = StringTable.Lookup(27028);
    this.ReadColumn037.Name = StringTable.Lookup(682657);
    this.ReadColumn037.Visible = true;
    this.ReadColumn037.VisibleIndex = 14;
    // 
    // ReadColumn038
    // 
    this.ReadColumn038.Caption = StringTable.Lookup(682668);
    this.ReadColumn038.DisplayFormat.FormatString = StringTable.Lookup(686850);
    this.ReadColumn038.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn038.FieldName = StringTable.Lookup(29663);
    this.ReadColumn038.GroupFormat.FormatString = StringTable.Lookup(686850);
    this.ReadColumn038.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn038.Name = StringTable.Lookup(682668);
    this.ReadColumn038.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringTable.Lookup(29663), StringTable.Lookup(686884))});
    this.ReadColumn038.Visible = true;
    this.ReadColumn038.VisibleIndex = 15;
    // 
    // ReadColumn041
    // 
    this.ReadColumn041.Caption = StringTable.Lookup(682683);
    this.ReadColumn041.FieldName = StringTable.Lookup(355508);
    this.ReadColumn041.Name = StringTable.Lookup(682683);
    this.ReadColumn041.Visible = true;
    this.ReadColumn041.VisibleIndex = 18;
    // 
    // ReadColumn042
    // 
    this.ReadColumn042.Caption = StringTable.Lookup(682630);
    this.ReadColumn042.FieldName = StringTable.Lookup(100164);
    this.ReadColumn042.Name = StringTable.Lookup(682630);
    this.ReadColumn042.Visible = true;
    this.ReadColumn042.VisibleIndex = 19;
    // 
    // ReadColumn043
    // 
    this.ReadColumn043.Caption = StringTable.Lookup(682645);
    this.ReadColumn043.FieldName = StringTable.Lookup(99388);
    this.ReadColumn043.Name = StringTable.Lookup(682645);
    this.ReadColumn043.Visible = true;
    this.ReadColumn043.VisibleIndex = 20;
    // 
    // ReadColumn044
    // 
    this.ReadColumn044.Caption = StringTable.Lookup(682746);
    this.ReadColumn044.FieldName = StringTable.Lookup(100253);
    this.ReadColumn044.Name = StringTable.Lookup(682746);
    this.ReadColumn044.Visible = true;
    this.ReadColumn044.VisibleIndex = 21;
    // 
    // ReadColumn045
    // 
    this.ReadColumn045.Caption = StringTable.Lookup(682697);
    this.ReadColumn045.ColumnEdit = this.ReportsLookUpH;
    this.ReadColumn045.FieldName = StringTable.Lookup(26634);
    this.ReadColumn045.Name = StringTable.Lookup(682697);
    this.ReadColumn045.Visible = true;
    this.ReadColumn045.VisibleIndex = 22;
    this.ReadColumn045.Width = 125;
    // 
    // ReportsLookUpH
    // 
    this.ReportsLookUpH.AutoHeight = false;
    this.ReportsLookUpH.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
    this.ReportsLookUpH.DisplayMember = StringTable.Lookup(28831);
    this.ReportsLookUpH.Name = StringTable.Lookup(689661);
    this.ReportsLookUpH.NullText = "";
    this.ReportsLookUpH.ValueMember = StringTable.Lookup(26531);
    // 
    // ReadColumn046
    // 
    this.ReadColumn046.Caption = StringTable.Lookup(682708);
    this.ReadColumn046.ColumnEdit = this.ReportsLookUpF;
    this.ReadColumn046.FieldName = StringTable.Lookup(26586);
    this.ReadColumn046.Name = StringTable.Lookup(682708);
    this.ReadColumn046.Visible = true;
    this.ReadColumn046.VisibleIndex = 23;
    this.ReadColumn046.Width = 110;
    // 
    // gridColumn107
    // 
    this.gridColumn107.Caption = StringTable.Lookup(674808);
    this.gridColumn107.ColumnEdit = this.ReportsLookUpG;
    this.gridColumn107.FieldName = StringTable.Lookup(24387);
    this.gridColumn107.Name = StringTable.Lookup(674808);
    this.gridColumn107.Visible = true;
    this.gridColumn107.VisibleIndex = 24;
    // 
    // ReportsColumn027
    // 
    this.ReportsColumn027.Caption = StringTable.Lookup(1038844);
    this.ReportsColumn027.FieldName = StringTable.Lookup(355597);
    this.ReportsColumn027.Name = StringTable.Lookup(1038844);
    this.ReportsColumn027.Visible = true;
    this.ReportsColumn027.VisibleIndex = 25;
    // 
    // ReportsColumn032
    // 
    this.ReportsColumn032.Caption = StringTable.Lookup(1038794);
    this.ReportsColumn032.FieldName = StringTable.Lookup(355973);
    this.ReportsColumn032.Name = StringTable.Lookup(1038794);
    this.ReportsColumn032.Visible = true;
    this.ReportsColumn032.VisibleIndex = 26;
    // 
    // ReportsColumn033
    // 
    this.ReportsColumn033.Caption = StringTable.Lookup(1038808);
    this.ReportsColumn033.FieldName = StringTable.Lookup(356146);
    this.ReportsColumn033.Name = StringTable.Lookup(1038808);
    this.ReportsColumn033.Visible = true;
    this.ReportsColumn033.VisibleIndex = 27;
    // 
    // GroupGridView
    // 
    this.GroupGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
    this.ReadColumn069,
    this.ReadColumn070,
    this.ReadColumn071,
    this.ReadColumn072,
    this.ReadColumn073,
    this.ReadColumn074,
    this.ReadColumn075,
    this.ReadColumn076,
    this.ReadColumn077});
    this.GroupGridView.GridControl = this.MainGrid;
    this.GroupGridView.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
    new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringTable.Lookup(355806), this.ReadColumn071, "")});
    this.GroupGridView.Name = StringTable.Lookup(682016);
    this.GroupGridView.OptionsBehavior.Editable = false;
    this.GroupGridView.OptionsDetail.ShowDetailTabs = false;
    this.GroupGridView.OptionsPrint.ExpandAllDetails = true;
    this.GroupGridView.OptionsPrint.PrintDetails = true;
    this.GroupGridView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
    this.GroupGridView.OptionsView.ShowFooter = true;
    this.GroupGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.OnGridPopupMenuShowing);
    // 
    // ReadColumn069
    // 
    this.ReadColumn069.Caption = StringTable.Lookup(688196);
    this.ReadColumn069.FieldName = StringTable.Lookup(27644);
    this.ReadColumn069.Name = StringTable.Lookup(688196);
    this.ReadColumn069.Visible = true;
    this.ReadColumn069.VisibleIndex = 0;
    // 
    // ReadColumn070
    // 
    this.ReadColumn070.Caption = StringTable.Lookup(688211);
    this.ReadColumn070.DisplayFormat.FormatString = StringTable.Lookup(687249);
    this.ReadColumn070.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
    this.ReadColumn070.FieldName = StringTable.Lookup(24248);
    this.ReadColumn070.Name = StringTable.Lookup(688211);
    this.ReadColumn070.Visible = true;
    this.ReadColumn070.VisibleIndex = 1;
    // 
    // ReadColumn071
    // 
    this.ReadColumn071.Caption = StringTable.Lookup(688222);
    this.ReadColumn071.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn071.FieldName = StringTable.Lookup(355806);
    this.ReadColumn071.Name = StringTable.Lookup(688222);
    this.ReadColumn071.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
    this.ReadColumn071.Visible = true;
    this.ReadColumn071.VisibleIndex = 2;
    // 
    // ReadColumn072
    // 
    this.ReadColumn072.Caption = StringTable.Lookup(688301);
    this.ReadColumn072.FieldName = StringTable.Lookup(29567);
    this.ReadColumn072.Name = StringTable.Lookup(688301);
    this.ReadColumn072.Visible = true;
    this.ReadColumn072.VisibleIndex = 3;
    this.ReadColumn072.Width = 175;
    // 
    // ReadColumn073
    // 
    this.ReadColumn073.Caption = StringTable.Lookup(688312);
    this.ReadColumn073.ColumnEdit = this.ReportsLookUpE;
    this.ReadColumn073.FieldName = StringTable.Lookup(354859);
    this.ReadColumn073.Name = StringTable.Lookup(688312);
    this.ReadColumn073.Visible = true;
    this.ReadColumn073.VisibleIndex = 4;
    this.ReadColumn073.Width = 125;
    // 
    // ReadColumn074
    // 
    this.ReadColumn074.Caption = StringTable.Lookup(688184);
    this.ReadColumn074.FieldName = StringTable.Lookup(219664);
    this.ReadColumn074.Name = StringTable.Lookup(688184);
    this.ReadColumn074.Visible = true;
    this.ReadColumn074.VisibleIndex = 5;
    // 
    // ReadColumn075
    // 
    this.ReadColumn075.Caption = StringTable.Lookup(688135);
    this.ReadColumn075.ColumnEdit = this.ReportsLookUpK;
    this.ReadColumn075.FieldName = StringTable.Lookup(29191);
    this.ReadColumn075.Name = StringTable.Lookup(688135);
    this.ReadColumn075.Visible = true;
    this.ReadColumn075.VisibleIndex = 6;
    this.ReadColumn075.Width = 125;
    // 
    // ReadColumn076
    // 
    this.ReadColumn076.Caption = StringTable.Lookup(688146);
    this.ReadColumn076.ColumnEdit = this.ReportsLookUpL;
    this.ReadColumn076.FieldName = StringTable.Lookup(29185);
    this.ReadColumn076.Name = StringTable.Lookup(688146);
    this.ReadColumn076.Visible = true;
    this.ReadColumn076.VisibleIndex = 7;
    this.ReadColumn076.Width = 125;
    // 
    // ReadColumn077
    // 
    this.ReadColumn077.Caption = StringTable.Lookup(688225);
    this.ReadColumn077.ColumnEdit = this.ProductLookUp;
    this.ReadColumn077.FieldName = StringTable.Lookup(26167);
    this.ReadColumn077.Name = StringTable.Lookup(688225);
    this.ReadColumn077.OptionsColumn.AllowEdit = false;
    this.ReadColumn077.Visible = true;
    this.ReadColumn077.VisibleIndex = 8;
    this.ReadColumn077.Width = 125;
    // 
    // GroupGridViewB
    // 
    this.GroupGridViewB.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
    this.ReadColumn078,
    this.ReadColumn079,
    this.ReadColumn080,
    this.ReadColumn081,
    this.ReadColumn082,
    this.ReadColumn083,
    this.ReadColumn084,
    this.gridColumn104,
    this.gridColumn105,
    this.gridColumn106});
    this.GroupGridViewB.GridControl = this.MainGrid;
    this.GroupGridViewB.Name = StringTable.Lookup(707698);
    this.GroupGridViewB.OptionsBehavior.Editable = false;
    this.GroupGridViewB.OptionsView.ShowGroupPanel = false;
    // 
    // ReadColumn078
    // 
    this.ReadColumn078.Caption = StringTable.Lookup(688236);
    this.ReadColumn078.FieldName = StringTable.Lookup(24433);
    this.ReadColumn078.Name = StringTable.Lookup(688236);
    this.ReadColumn078.Visible = true;
    this.ReadColumn078.VisibleIndex = 0;
    this.ReadColumn078.Width = 110;
    // 
    // ReadColumn079
    // 
    this.ReadColumn079.Caption = StringTable.Lookup(689622);
    this.ReadColumn079.FieldName = StringTable.Lookup(28831);
    this.ReadColumn079.Name = StringTable.Lookup(689622);
    this.ReadColumn079.Visible = true;
    this.ReadColumn079.VisibleIndex = 1;
    this.ReadColumn079.Width = 175;
    // 
    // ReadColumn080
    // 
    this.ReadColumn080.Caption = StringTable.Lookup(753165);
    this.ReadColumn080.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn080.FieldName = StringTable.Lookup(24908);
    this.ReadColumn080.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn080.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.ReadColumn080.Name = StringTable.Lookup(753165);
    this.ReadColumn080.Visible = true;
    this.ReadColumn080.VisibleIndex = 2;
    // 
    // ReadColumn081
    // 
    this.ReadColumn081.Caption = StringTable.Lookup(688761);
    this.ReadColumn081.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn081.FieldName = StringTable.Lookup(219552);
    this.ReadColumn081.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn081.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.ReadColumn081.Name = StringTable.Lookup(688761);
    this.ReadColumn081.Visible = true;
    this.ReadColumn081.VisibleIndex = 3;
    // 
    // ReadColumn082
    // 
    this.ReadColumn082.Caption = StringTable.Lookup(674644);
    this.ReadColumn082.DisplayFormat.FormatString = StringTable.Lookup(686850);
    this.ReadColumn082.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn082.FieldName = StringTable.Lookup(29684);
    this.ReadColumn082.GroupFormat.FormatString = StringTable.Lookup(686850);
    this.ReadColumn082.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn082.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.ReadColumn082.Name = StringTable.Lookup(674644);
    this.ReadColumn082.Visible = true;
    this.ReadColumn082.VisibleIndex = 4;
    // 
    // ReadColumn083
    // 
    this.ReadColumn083.Caption = StringTable.Lookup(674722);
    this.ReadColumn083.ColumnEdit = this.ReadLookUp;
    this.ReadColumn083.FieldName = StringTable.Lookup(101158);
    this.ReadColumn083.Name = StringTable.Lookup(674722);
    this.ReadColumn083.OptionsColumn.AllowEdit = false;
    this.ReadColumn083.Visible = true;
    this.ReadColumn083.VisibleIndex = 5;
    this.ReadColumn083.Width = 125;
    // 
    // ReadColumn084
    // 
    this.ReadColumn084.Caption = StringTable.Lookup(674736);
    this.ReadColumn084.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn084.FieldName = StringTable.Lookup(100266);
    this.ReadColumn084.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReadColumn084.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.ReadColumn084.Name = StringTable.Lookup(674736);
    this.ReadColumn084.Visible = true;
    this.ReadColumn084.VisibleIndex = 6;
    // 
    // gridColumn104
    // 
    this.gridColumn104.Caption = StringTable.Lookup(674750);
    this.gridColumn104.FieldName = StringTable.Lookup(27644);
    this.gridColumn104.Name = StringTable.Lookup(674750);
    this.gridColumn104.Visible = true;
    this.gridColumn104.VisibleIndex = 7;
    // 
    // gridColumn105
    // 
    this.gridColumn105.Caption = StringTable.Lookup(674716);
    this.gridColumn105.DisplayFormat.FormatString = StringTable.Lookup(687249);
    this.gridColumn105.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
    this.gridColumn105.FieldName = StringTable.Lookup(24248);
    this.gridColumn105.Name = StringTable.Lookup(674716);
    this.gridColumn105.Visible = true;
    this.gridColumn105.VisibleIndex = 8;
    // 
    // gridColumn106
    // 
    this.gridColumn106.Caption = StringTable.Lookup(674794);
    this.gridColumn106.ColumnEdit = this.ProductLookUp;
    this.gridColumn106.FieldName = StringTable.Lookup(26167);
    this.gridColumn106.Name = StringTable.Lookup(674794);
    this.gridColumn106.OptionsColumn.AllowEdit = false;
    this.gridColumn106.Visible = true;
    this.gridColumn106.VisibleIndex = 9;
    // 
    // ReportsGridView
    // 
    this.ReportsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
    this.ReportsColumn003,
    this.ReportsColumn004,
    this.ReportsColumn005,
    this.ReportsColumn006,
    this.ReportsColumn007,
    this.ReportsColumn008,
    this.ReportsColumn009,
    this.ReportsColumn010,
    this.ReportsColumn011,
    this.ReportsColumn012,
    this.ReportsColumn013,
    this.ReportsColumn014,
    this.ReportsColumn015,
    this.ReportsColumn016,
    this.ReportsColumn017,
    this.ReportsColumn018,
    this.ReportsColumn019,
    this.ReportsColumn020,
    this.ReportsColumn021,
    this.ReportsColumn022,
    this.ReportsColumn023,
    this.ReportsColumn024,
    this.ReportsColumn025,
    this.ReportsColumn028,
    this.ReportsColumn034,
    this.ReportsColumn035});
    this.ReportsGridView.GridControl = this.MainGrid;
    this.ReportsGridView.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
    new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringTable.Lookup(353272), this.ReportsColumn007, ""),
    new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringTable.Lookup(353170), this.ReportsColumn013, "")});
    this.ReportsGridView.Name = StringTable.Lookup(688711);
    this.ReportsGridView.OptionsBehavior.Editable = false;
    // 
    // ReportsColumn003
    // 
    this.ReportsColumn003.Caption = StringTable.Lookup(674685);
    this.ReportsColumn003.FieldName = StringTable.Lookup(27644);
    this.ReportsColumn003.Name = StringTable.Lookup(674685);
    this.ReportsColumn003.Visible = true;
    this.ReportsColumn003.VisibleIndex = 0;
    this.ReportsColumn003.Width = 58;
    // 
    // ReportsColumn004
    // 
    this.ReportsColumn004.Caption = StringTable.Lookup(688273);
    this.ReportsColumn004.DisplayFormat.FormatString = StringTable.Lookup(687249);
    this.ReportsColumn004.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
    this.ReportsColumn004.FieldName = StringTable.Lookup(24248);
    this.ReportsColumn004.Name = StringTable.Lookup(688273);
    this.ReportsColumn004.Visible = true;
    this.ReportsColumn004.VisibleIndex = 1;
    this.ReportsColumn004.Width = 58;
    // 
    // ReportsColumn005
    // 
    this.ReportsColumn005.Caption = StringTable.Lookup(688287);
    this.ReportsColumn005.FieldName = StringTable.Lookup(24433);
    this.ReportsColumn005.Name = StringTable.Lookup(688287);
    this.ReportsColumn005.Visible = true;
    this.ReportsColumn005.VisibleIndex = 2;
    this.ReportsColumn005.Width = 58;
    // 
    // ReportsColumn006
    // 
    this.ReportsColumn006.Caption = StringTable.Lookup(688365);
    this.ReportsColumn006.FieldName = StringTable.Lookup(28831);
    this.ReportsColumn006.Name = StringTable.Lookup(688365);
    this.ReportsColumn006.Visible = true;
    this.ReportsColumn006.VisibleIndex = 3;
    this.ReportsColumn006.Width = 118;
    // 
    // ReportsColumn007
    // 
    this.ReportsColumn007.Caption = StringTable.Lookup(688379);
    this.ReportsColumn007.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReportsColumn007.FieldName = StringTable.Lookup(353272);
    this.ReportsColumn007.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.ReportsColumn007.Name = StringTable.Lookup(688379);
    this.ReportsColumn007.Visible = true;
    this.ReportsColumn007.VisibleIndex = 4;
    this.ReportsColumn007.Width = 50;
    // 
    // ReportsColumn008
    // 
    this.ReportsColumn008.Caption = StringTable.Lookup(688419);
    this.ReportsColumn008.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReportsColumn008.FieldName = StringTable.Lookup(552713);
    this.ReportsColumn008.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.ReportsColumn008.Name = StringTable.Lookup(688419);
    this.ReportsColumn008.Visible = true;
    this.ReportsColumn008.VisibleIndex = 5;
    this.ReportsColumn008.Width = 50;
    // 
    // ReportsColumn009
    // 
    this.ReportsColumn009.Caption = StringTable.Lookup(688677);
    this.ReportsColumn009.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReportsColumn009.FieldName = StringTable.Lookup(25750);
    this.ReportsColumn009.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.ReportsColumn009.Name = StringTable.Lookup(688677);
    this.ReportsColumn009.Visible = true;
    this.ReportsColumn009.VisibleIndex = 6;
    this.ReportsColumn009.Width = 50;
    // 
    // ReportsColumn010
    // 
    this.ReportsColumn010.Caption = StringTable.Lookup(813138);
    this.ReportsColumn010.DisplayFormat.FormatString = StringTable.Lookup(686850);
    this.ReportsColumn010.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReportsColumn010.FieldName = StringTable.Lookup(29684);
    this.ReportsColumn010.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.ReportsColumn010.Name = StringTable.Lookup(813138);
    this.ReportsColumn010.Visible = true;
    this.ReportsColumn010.VisibleIndex = 7;
    this.ReportsColumn010.Width = 50;
    // 
    // ReportsColumn011
    // 
    this.ReportsColumn011.Caption = StringTable.Lookup(813216);
    this.ReportsColumn011.DisplayFormat.FormatString = StringTable.Lookup(686850);
    this.ReportsColumn011.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReportsColumn011.FieldName = StringTable.Lookup(27535);
    this.ReportsColumn011.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.ReportsColumn011.Name = StringTable.Lookup(813216);
    this.ReportsColumn011.Visible = true;
    this.ReportsColumn011.VisibleIndex = 8;
    this.ReportsColumn011.Width = 50;
    // 
    // ReportsColumn012
    // 
    this.ReportsColumn012.Caption = StringTable.Lookup(813230);
    this.ReportsColumn012.DisplayFormat.FormatString = StringTable.Lookup(686850);
    this.ReportsColumn012.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReportsColumn012.FieldName = StringTable.Lookup(552754);
    this.ReportsColumn012.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.ReportsColumn012.Name = StringTable.Lookup(813230);
    this.ReportsColumn012.Visible = true;
    this.ReportsColumn012.VisibleIndex = 9;
    this.ReportsColumn012.Width = 50;
    // 
    // ReportsColumn013
    // 
    this.ReportsColumn013.Caption = StringTable.Lookup(813244);
    this.ReportsColumn013.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReportsColumn013.FieldName = StringTable.Lookup(353170);
    this.ReportsColumn013.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.ReportsColumn013.Name = StringTable.Lookup(813244);
    this.ReportsColumn013.Visible = true;
    this.ReportsColumn013.VisibleIndex = 10;
    // 
    // ReportsColumn014
    // 
    this.ReportsColumn014.Caption = StringTable.Lookup(813194);
    this.ReportsColumn014.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReportsColumn014.FieldName = StringTable.Lookup(552725);
    this.ReportsColumn014.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.ReportsColumn014.Name = StringTable.Lookup(813194);
    this.ReportsColumn014.Visible = true;
    this.ReportsColumn014.VisibleIndex = 11;
    // 
    // ReportsColumn015
    // 
    this.ReportsColumn015.Caption = StringTable.Lookup(813208);
    this.ReportsColumn015.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReportsColumn015.FieldName = StringTable.Lookup(356844);
    this.ReportsColumn015.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.ReportsColumn015.Name = StringTable.Lookup(813208);
    this.ReportsColumn015.Visible = true;
    this.ReportsColumn015.VisibleIndex = 12;
    // 
    // ReportsColumn016
    // 
    this.ReportsColumn016.Caption = StringTable.Lookup(813286);
    this.ReportsColumn016.DisplayFormat.FormatString = StringTable.Lookup(686850);
    this.ReportsColumn016.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReportsColumn016.FieldName = StringTable.Lookup(25049);
    this.ReportsColumn016.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.ReportsColumn016.Name = StringTable.Lookup(813286);
    this.ReportsColumn016.Visible = true;
    this.ReportsColumn016.VisibleIndex = 13;
    // 
    // ReportsColumn017
    // 
    this.ReportsColumn017.Caption = StringTable.Lookup(813300);
    this.ReportsColumn017.DisplayFormat.FormatString = StringTable.Lookup(686850);
    this.ReportsColumn017.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReportsColumn017.FieldName = StringTable.Lookup(356070);
    this.ReportsColumn017.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.ReportsColumn017.Name = StringTable.Lookup(813300);
    this.ReportsColumn017.Visible = true;
    this.ReportsColumn017.VisibleIndex = 14;
    // 
    // ReportsColumn018
    // 
    this.ReportsColumn018.Caption = StringTable.Lookup(813250);
    this.ReportsColumn018.DisplayFormat.FormatString = StringTable.Lookup(686850);
    this.ReportsColumn018.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ReportsColumn018.FieldName = StringTable.Lookup(552204);
    this.ReportsColumn018.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.ReportsColumn018.Name = StringTable.Lookup(813250);
    this.ReportsColumn018.Visible = true;
    this.ReportsColumn018.VisibleIndex = 15;
    // 
    // ReportsColumn019
    // 
    this.ReportsColumn019.Caption = StringTable.Lookup(813264);
    this.ReportsColumn019.ColumnEdit = this.ReportsLookUpC;
    this.ReportsColumn019.FieldName = StringTable.Lookup(101158);
    this.ReportsColumn019.Name = StringTable.Lookup(813264);
    // 
    // ReportsLookUpC
    // 
    this.ReportsLookUpC.AutoHeight = false;
    this.ReportsLookUpC.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
    this.ReportsLookUpC.DisplayMember = StringTable.Lookup(28831);
    this.ReportsLookUpC.Name = StringTable.Lookup(682720);
    this.ReportsLookUpC.NullText = "";
    this.ReportsLookUpC.ValueMember = StringTable.Lookup(26531);
    // 
    // ReportsColumn020
    // 
    this.ReportsColumn020.Caption = StringTable.Lookup(1037862);
    this.ReportsColumn020.ColumnEdit = this.ReportsLookUpA;
    this.ReportsColumn020.FieldName = StringTable.Lookup(26586);
    this.ReportsColumn020.Name = StringTable.Lookup(1037862);
    // 
    // ReportsLookUpA
    // 
    this.ReportsLookUpA.AutoHeight = false;
    this.ReportsLookUpA.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
    this.ReportsLookUpA.DisplayMember = StringTable.Lookup(28831);
    this.ReportsLookUpA.Name = StringTable.Lookup(684326);
    this.ReportsLookUpA.NullText = "";
    this.ReportsLookUpA.ValueMember = StringTable.Lookup(26531);
    // 
    // ReportsColumn021
    // 
    this.ReportsColumn021.Caption = StringTable.Lookup(1037876);
    this.ReportsColumn021.ColumnEdit = this.repositoryItemLookUpEdit4;
    this.ReportsColumn021.FieldName = StringTable.Lookup(24387);
    this.ReportsColumn021.Name = StringTable.Lookup(1037876);
    // 
    // repositoryItemLookUpEdit4
    // 
    this.repositoryItemLookUpEdit4.AutoHeight = false;
    this.repositoryItemLookUpEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
    this.repositoryItemLookUpEdit4.DisplayMember = StringTable.Lookup(28831);
    this.repositoryItemLookUpEdit4.Name = StringTable.Lookup(683979);
    this.repositoryItemLookUpEdit4.NullText = "";
    this.repositoryItemLookUpEdit4.ValueMember = StringTable.Lookup(26531);
    // 
    // ReportsColumn022
    // 
    this.ReportsColumn022.Caption = StringTable.Lookup(1037826);
    this.ReportsColumn022.ColumnEdit = this.ReportsLookUpI;
    this.ReportsColumn022.FieldName = StringTable.Lookup(25685);
    this.ReportsColumn022.Name = StringTable.Lookup(1037826);
    // 
    // ReportsLookUpI
    // 
    this.ReportsLookUpI.AutoHeight = false;
    this.ReportsLookUpI.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
    this.ReportsLookUpI.DisplayMember = StringTable.Lookup(28831);
    this.ReportsLookUpI.Name = StringTable.Lookup(688329);
    this.ReportsLookUpI.NullText = "";
    this.ReportsLookUpI.ValueMember = StringTable.Lookup(26531);
    // 
    // ReportsColumn023
    // 
    this.ReportsColumn023.Caption = StringTable.Lookup(1037840);
    this.ReportsColumn023.FieldName = StringTable.Lookup(219379);
    this.ReportsColumn023.Name = StringTable.Lookup(1037840);
    this.ReportsColumn023.Visible = true;
    this.ReportsColumn023.VisibleIndex = 16;
    // 
    // ReportsColumn024
    // 
    this.ReportsColumn024.Caption = StringTable.Lookup(1037854);
    this.ReportsColumn024.FieldName = StringTable.Lookup(552841);
    this.ReportsColumn024.Name = StringTable.Lookup(1037854);
    this.ReportsColumn024.Visible = true;
    this.ReportsColumn024.VisibleIndex = 17;
    // 
    // ReportsColumn025
    // 
    this.ReportsColumn025.Caption = StringTable.Lookup(1037932);
    this.ReportsColumn025.ColumnEdit = this.ReportsLookUpD;
    this.ReportsColumn025.FieldName = StringTable.Lookup(26167);
    this.ReportsColumn025.Name = StringTable.Lookup(1037932);
    this.ReportsColumn025.Visible = true;
    this.ReportsColumn025.VisibleIndex = 18;
    // 
    // ReportsLookUpD
    // 
    this.ReportsLookUpD.AutoHeight = false;
    this.ReportsLookUpD.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
    this.ReportsLookUpD.DisplayMember = StringTable.Lookup(28831);
    this.ReportsLookUpD.Name = StringTable.Lookup(688613);
    this.ReportsLookUpD.NullText = "";
    this.ReportsLookUpD.ValueMember = StringTable.Lookup(26531);
    // 
    // ReportsColumn028
    // 
    this.ReportsColumn028.Caption = StringTable.Lookup(1037946);
    this.ReportsColumn028.FieldName = StringTable.Lookup(355597);
    this.ReportsColumn028.Name = StringTable.Lookup(1037946);
    this.ReportsColumn028.Visible = true;
    this.ReportsColumn028.VisibleIndex = 19;
    // 
    // ReportsColumn034
    // 
    this.ReportsColumn034.Caption = StringTable.Lookup(1037896);
    this.ReportsColumn034.FieldName = StringTable.Lookup(355973);
    this.ReportsColumn034.Name = StringTable.Lookup(1037896);
    this.ReportsColumn034.Visible = true;
    this.ReportsColumn034.VisibleIndex = 20;
    // 
    // ReportsColumn035
    // 
    this.ReportsColumn035.Caption = StringTable.Lookup(1037910);
    this.ReportsColumn035.FieldName = StringTable.Lookup(356146);
    this.ReportsColumn035.Name = StringTable.Lookup(1037910);
    this.ReportsColumn035.Visible = true;
    this.ReportsColumn035.VisibleIndex = 21;
    // 
    // MainGridView
    // 
    this.MainGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
    this.MainColumn019,
    this.MainColumn001,
    this.MainColumn002,
    this.MainColumn003,
    this.MainColumn004,
    this.MainColumn005,
    this.MainColumn006,
    this.MainColumn007,
    this.MainColumn008,
    this.MainColumn009,
    this.MainColumn010,
    this.MainColumn015,
    this.MainColumn016,
    this.MainColumn017,
    this.MainColumn018,
    this.ReportsColumn029,
    this.ReportsColumn036,
    this.ReportsColumn037});
    this.MainGridView.GridControl = this.MainGrid;
    this.MainGridView.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
    new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringTable.Lookup(356437), this.MainColumn002, ""),
    new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringTable.Lookup(355625), this.MainColumn003, StringTable.Lookup(686884)),
    new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Average, StringTable.Lookup(100161), this.MainColumn004, StringTable.Lookup(686884)),
    new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Average, StringTable.Lookup(219905), this.MainColumn005, StringTable.Lookup(686884)),
    new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringTable.Lookup(356445), this.MainColumn006, ""),
    new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Average, StringTable.Lookup(356516), this.MainColumn016, StringTable.Lookup(686884))});
    this.MainGridView.Name = StringTable.Lookup(687279);
    this.MainGridView.OptionsBehavior.Editable = false;
    this.MainGridView.OptionsDetail.ShowDetailTabs = false;
    this.MainGridView.OptionsPrint.ExpandAllDetails = true;
    this.MainGridView.OptionsPrint.PrintDetails = true;
    this.MainGridView.OptionsPrint.PrintPreview = true;
    this.MainGridView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
    this.MainGridView.OptionsView.ShowFooter = true;
    this.MainGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.OnGridPopupMenuShowing);
    // 
    // MainColumn019
    // 
    this.MainColumn019.Caption = StringTable.Lookup(687289);
    this.MainColumn019.FieldName = StringTable.Lookup(24433);
    this.MainColumn019.Name = StringTable.Lookup(687289);
    this.MainColumn019.Visible = true;
    this.MainColumn019.VisibleIndex = 0;
    this.MainColumn019.Width = 90;
    // 
    // MainColumn001
    // 
    this.MainColumn001.Caption = StringTable.Lookup(687237);
    this.MainColumn001.FieldName = StringTable.Lookup(28831);
    this.MainColumn001.Name = StringTable.Lookup(687237);
    this.MainColumn001.Visible = true;
    this.MainColumn001.VisibleIndex = 1;
    this.MainColumn001.Width = 175;
    // 
    // MainColumn002
    // 
    this.MainColumn002.Caption = StringTable.Lookup(687251);
    this.MainColumn002.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.MainColumn002.FieldName = StringTable.Lookup(356437);
    this.MainColumn002.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.MainColumn002.Name = StringTable.Lookup(687251);
    this.MainColumn002.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
    this.MainColumn002.Visible = true;
    this.MainColumn002.VisibleIndex = 2;
    this.MainColumn002.Width = 90;
    // 
    // MainColumn003
    // 
    this.MainColumn003.Caption = StringTable.Lookup(686890);
    this.MainColumn003.DisplayFormat.FormatString = StringTable.Lookup(686850);
    this.MainColumn003.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.MainColumn003.FieldName = StringTable.Lookup(355625);
    this.MainColumn003.GroupFormat.FormatString = StringTable.Lookup(686850);
    this.MainColumn003.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.MainColumn003.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.MainColumn003.Name = StringTable.Lookup(686890);
    this.MainColumn003.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringTable.Lookup(355625), StringTable.Lookup(686884))});
    this.MainColumn003.Visible = true;
    this.MainColumn003.VisibleIndex = 3;
    this.MainColumn003.Width = 90;
    // 
    // MainColumn004
    // 
    this.MainColumn004.Caption = StringTable.Lookup(686902);
    this.MainColumn004.DisplayFormat.FormatString = StringTable.Lookup(686850);
    this.MainColumn004.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.MainColumn004.FieldName = StringTable.Lookup(100161);
    this.MainColumn004.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.MainColumn004.Name = StringTable.Lookup(686902);
    this.MainColumn004.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Average, StringTable.Lookup(100161), StringTable.Lookup(686884))});
    this.MainColumn004.Visible = true;
    this.MainColumn004.VisibleIndex = 4;
    // 
    // MainColumn005
    // 
    this.MainColumn005.Caption = StringTable.Lookup(686852);
    this.MainColumn005.DisplayFormat.FormatString = StringTable.Lookup(686850);
    this.MainColumn005.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.MainColumn005.FieldName = StringTable.Lookup(219905);
    this.MainColumn005.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.MainColumn005.Name = StringTable.Lookup(686852);
    this.MainColumn005.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Average, StringTable.Lookup(219905), StringTable.Lookup(686884))});
    this.MainColumn005.Visible = true;
    this.MainColumn005.VisibleIndex = 5;
    // 
    // MainColumn006
    // 
    this.MainColumn006.Caption = StringTable.Lookup(686864);
    this.MainColumn006.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.MainColumn006.FieldName = StringTable.Lookup(356445);
    this.MainColumn006.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.MainColumn006.Name = StringTable.Lookup(686864);
    this.MainColumn006.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
    this.MainColumn006.Visible = true;
    this.MainColumn006.VisibleIndex = 6;
    // 
    // MainColumn007
    // 
    this.MainColumn007.Caption = StringTable.Lookup(686876);
    this.MainColumn007.FieldName = StringTable.Lookup(27241);
    this.MainColumn007.Name = StringTable.Lookup(686876);
    this.MainColumn007.Visible = true;
    this.MainColumn007.VisibleIndex = 7;
    // 
    // MainColumn008
    // 
    this.MainColumn008.Caption = StringTable.Lookup(686952);
    this.MainColumn008.DisplayFormat.FormatString = StringTable.Lookup(687249);
    this.MainColumn008.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
    this.MainColumn008.FieldName = StringTable.Lookup(355647);
    this.MainColumn008.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.MainColumn008.Name = StringTable.Lookup(686952);
    this.MainColumn008.Visible = true;
    this.MainColumn008.VisibleIndex = 8;
    // 
    // MainColumn009
    // 
    this.MainColumn009.Caption = StringTable.Lookup(686964);
    this.MainColumn009.ColumnEdit = this.ReportsLookUpF;
    this.MainColumn009.FieldName = StringTable.Lookup(26586);
    this.MainColumn009.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.MainColumn009.Name = StringTable.Lookup(686964);
    this.MainColumn009.Visible = true;
    this.MainColumn009.VisibleIndex = 9;
    // 
    // MainColumn010
    // 
    this.MainColumn010.Caption = StringTable.Lookup(687011);
    this.MainColumn010.ColumnEdit = this.ReportsLookUpG;
    this.MainColumn010.FieldName = StringTable.Lookup(24387);
    this.MainColumn010.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.MainColumn010.Name = StringTable.Lookup(687011);
    this.MainColumn010.Visible = true;
    this.MainColumn010.VisibleIndex = 10;
    // 
    // MainColumn015
    // 
    this.MainColumn015.Caption = StringTable.Lookup(686265);
    this.MainColumn015.ColumnEdit = this.ReportsLookUpI;
    this.MainColumn015.FieldName = StringTable.Lookup(25685);
    this.MainColumn015.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.MainColumn015.Name = StringTable.Lookup(686265);
    this.MainColumn015.Visible = true;
    this.MainColumn015.VisibleIndex = 11;
    // 
    // MainColumn016
    // 
    this.MainColumn016.Caption = StringTable.Lookup(686212);
    this.MainColumn016.DisplayFormat.FormatString = StringTable.Lookup(686850);
    this.MainColumn016.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.MainColumn016.FieldName = StringTable.Lookup(356516);
    this.MainColumn016.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.MainColumn016.Name = StringTable.Lookup(686212);
    this.MainColumn016.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Average, StringTable.Lookup(356516), StringTable.Lookup(686884))});
    this.MainColumn016.Visible = true;
    this.MainColumn016.VisibleIndex = 12;
    // 
    // MainColumn017
    // 
    this.MainColumn017.Caption = StringTable.Lookup(686227);
    this.MainColumn017.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.MainColumn017.FieldName = StringTable.Lookup(355603);
    this.MainColumn017.Name = StringTable.Lookup(686227);
    this.MainColumn017.Visible = true;
    this.MainColumn017.VisibleIndex = 13;
    // 
    // MainColumn018
    // 
    this.MainColumn018.Caption = StringTable.Lookup(686238);
    this.MainColumn018.ColumnEdit = this.ReadLookUp;
    this.MainColumn018.FieldName = StringTable.Lookup(101158);
    this.MainColumn018.Name = StringTable.Lookup(686238);
    this.MainColumn018.OptionsColumn.AllowEdit = false;
    this.MainColumn018.Visible = true;
    this.MainColumn018.VisibleIndex = 14;
    this.MainColumn018.Width = 125;
    // 
    // ReportsColumn029
    // 
    this.ReportsColumn029.Caption = StringTable.Lookup(1037988);
    this.ReportsColumn029.FieldName = StringTable.Lookup(355597);
    this.ReportsColumn029.Name = StringTable.Lookup(1037988);
    this.ReportsColumn029.Visible = true;
    this.ReportsColumn029.VisibleIndex = 15;
    // 
    // ReportsColumn036
    // 
    this.ReportsColumn036.Caption = StringTable.Lookup(1038002);
    this.ReportsColumn036.FieldName = StringTable.Lookup(355973);
    this.ReportsColumn036.Name = StringTable.Lookup(1038002);
    this.ReportsColumn036.Visible = true;
    this.ReportsColumn036.VisibleIndex = 16;
    // 
    // ReportsColumn037
    // 
    this.ReportsColumn037.Caption = StringTable.Lookup(1037952);
    this.ReportsColumn037.FieldName = StringTable.Lookup(356146);
    this.ReportsColumn037.Name = StringTable.Lookup(1037952);
    this.ReportsColumn037.Visible = true;
    this.ReportsColumn037.VisibleIndex = 17;
    // 
    // InventoryView
    // 
    this.InventoryView.Table = this.InventoryDataSet.ProductTable;
    // 
    // InventoryDataSet
    // 
    this.InventoryDataSet.DataSetName = StringTable.Lookup(356448);
    this.InventoryDataSet.Locale = new System.Globalization.CultureInfo(StringTable.Lookup(226389));
    this.InventoryDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
    // 
    // splitContainerControl1
    // 
    this.splitContainerControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
    this.splitContainerControl1.Appearance.Options.UseBackColor = true;
    this.splitContainerControl1.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
    this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
    this.splitContainerControl1.Horizontal = false;
    this.splitContainerControl1.Location = new System.Drawing.Point(3, 3);
    this.splitContainerControl1.Name = StringTable.Lookup(686698);
    this.splitContainerControl1.Panel1.Controls.Add(this.checkBox1);
    this.splitContainerControl1.Panel1.Controls.Add(this.button2);
    this.splitContainerControl1.Panel1.Controls.Add(this.label10);
    this.splitContainerControl1.Panel1.Controls.Add(this.dateTimePicker2);
    this.splitContainerControl1.Panel1.Controls.Add(this.dateTimePicker1);
    this.splitContainerControl1.Panel1.Controls.Add(this.label9);
    this.splitContainerControl1.Panel1.Controls.Add(this.ReportTypeCombo);
    this.splitContainerControl1.Panel1.Controls.Add(this.label14);
    this.splitContainerControl1.Panel1.Text = StringTable.Lookup(686659);
    this.splitContainerControl1.Panel2.Controls.Add(this.ReportTabs);
    this.splitContainerControl1.Panel2.Text = StringTable.Lookup(686664);
    this.splitContainerControl1.Size = new System.Drawing.Size(784, 364);
    this.splitContainerControl1.SplitterPosition = 77;
    this.splitContainerControl1.TabIndex = 0;
    this.splitContainerControl1.Text = StringTable.Lookup(686698);
    // 
    // checkBox1
    // 
    this.checkBox1.Location = new System.Drawing.Point(402, 12);
    this.checkBox1.Name = StringTable.Lookup(686825);
    this.checkBox1.Size = new System.Drawing.Size(163, 21);
    this.checkBox1.TabIndex = 247;
    this.checkBox1.Text = StringTable.Lookup(686825);
    this.checkBox1.UseVisualStyleBackColor = true;
    this.checkBox1.Visible = false;
    // 
    // button2
    // 
    this.button2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
    this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button2.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Lookup(686203))));
    this.button2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
    this.button2.Location = new System.Drawing.Point(573, 41);
    this.button2.MaximumSize = new System.Drawing.Size(125, 26);
    this.button2.Name = StringTable.Lookup(686153);
    this.button2.Size = new System.Drawing.Size(90, 26);
    this.button2.TabIndex = 246;
    this.button2.Text = StringTable.Lookup(686153);
    this.button2.TextAlign = System.Drawing.ContentAlignment.TopRight;
    this.button2.UseVisualStyleBackColor = false;
    this.button2.Click += new System.EventHandler(this.OnRefreshClick);
    // 
    // label10
    // 
    this.label10.BackColor = System.Drawing.Color.Transparent;
    this.label10.Location = new System.Drawing.Point(295, 44);
    this.label10.Name = StringTable.Lookup(685128);
    this.label10.Size = new System.Drawing.Size(99, 20);
    this.label10.TabIndex = 241;
    this.label10.Text = StringTable.Lookup(685128);
    this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
    // 
    // dateTimePicker2
    // 
    this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
    this.dateTimePicker2.Location = new System.Drawing.Point(402, 42);
    this.dateTimePicker2.Name = StringTable.Lookup(687184);
    this.dateTimePicker2.Size = new System.Drawing.Size(163, 23);
    this.dateTimePicker2.TabIndex = 240;
    this.dateTimePicker2.ValueChanged += new System.EventHandler(this.OnDatePickerLeave);
    // 
    // dateTimePicker1
    // 
    this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
    this.dateTimePicker1.Location = new System.Drawing.Point(128, 42);
    this.dateTimePicker1.Name = StringTable.Lookup(687222);
    this.dateTimePicker1.Size = new System.Drawing.Size(161, 23);
    this.dateTimePicker1.TabIndex = 238;
    this.dateTimePicker1.ValueChanged += new System.EventHandler(this.OnDatePickerLeave);
    // 
    // label9
    // 
    this.label9.BackColor = System.Drawing.Color.Transparent;
    this.label9.Location = new System.Drawing.Point(9, 44);
    this.label9.Name = StringTable.Lookup(685076);
    this.label9.Size = new System.Drawing.Size(112, 20);
    this.label9.TabIndex = 239;
    this.label9.Text = StringTable.Lookup(685076);
    this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
    // 
    // ReportTypeCombo
    // 
    this.ReportTypeCombo.Location = new System.Drawing.Point(128, 10);
    this.ReportTypeCombo.Name = StringTable.Lookup(765733);
    this.ReportTypeCombo.Size = new System.Drawing.Size(266, 24);
    this.ReportTypeCombo.TabIndex = 237;
    this.ReportTypeCombo.Text = StringTable.Lookup(765747);
    this.ReportTypeCombo.SelectedIndexChanged += new System.EventHandler(this.OnReportTypeChanged);
    // 
    // label14
    // 
    this.label14.BackColor = System.Drawing.Color.Transparent;
    this.label14.Location = new System.Drawing.Point(9, 10);
    this.label14.Name = StringTable.Lookup(685420);
    this.label14.Size = new System.Drawing.Size(112, 20);
    this.label14.TabIndex = 236;
    this.label14.Text = StringTable.Lookup(685420);
    this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
    // 
    // ReportTabs
    // 
    this.ReportTabs.Dock = System.Windows.Forms.DockStyle.Fill;
    this.ReportTabs.Location = new System.Drawing.Point(0, 0);
    this.ReportTabs.Name = StringTable.Lookup(665665);
    this.ReportTabs.SelectedTabPage = this.FirstTabPage;
    this.ReportTabs.Size = new System.Drawing.Size(784, 281);
    this.ReportTabs.TabIndex = 1;
    this.ReportTabs.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
    this.FirstTabPage,
    this.xtraTabPage2});
    this.ReportTabs.Click += new System.EventHandler(this.OnTabChanged);
    // 
    // FirstTabPage
    // 
    this.FirstTabPage.Controls.Add(this.MainGrid);
    this.FirstTabPage.Name = StringTable.Lookup(665681);
    this.FirstTabPage.Size = new System.Drawing.Size(777, 247);
    this.FirstTabPage.Text = StringTable.Lookup(665681);
    // 
    // xtraTabPage2
    // 
    this.xtraTabPage2.Controls.Add(this.splitContainerControl3);
    this.xtraTabPage2.Name = StringTable.Lookup(665865);
    this.xtraTabPage2.Size = new System.Drawing.Size(777, 247);
    this.xtraTabPage2.Text = StringTable.Lookup(665865);
    // 
    // splitContainerControl3
    // 
    this.splitContainerControl3.Dock = System.Windows.Forms.DockStyle.Fill;
    this.splitContainerControl3.Horizontal = false;
    this.splitContainerControl3.Location = new System.Drawing.Point(0, 0);
    this.splitContainerControl3.Name = StringTable.Lookup(682539);
    this.splitContainerControl3.Panel1.Controls.Add(this.ShowFieldECheck);
    this.splitContainerControl3.Panel1.Controls.Add(this.ShowFieldDCheck);
    this.splitContainerControl3.Panel1.Controls.Add(this.ShowFieldCCheck);
    this.splitContainerControl3.Panel1.Controls.Add(this.ProvideByColumnsCheck);
    this.splitContainerControl3.Panel1.Controls.Add(this.ChartTypeCombo);
    this.splitContainerControl3.Panel1.Text = StringTable.Lookup(686659);
    this.splitContainerControl3.Panel2.Controls.Add(this.splitContainerControl2);
    this.splitContainerControl3.Panel2.Text = StringTable.Lookup(686664);
    this.splitContainerControl3.Size = new System.Drawing.Size(777, 247);
    this.splitContainerControl3.SplitterPosition = 32;
    this.splitContainerControl3.TabIndex = 2;
    this.splitContainerControl3.Text = StringTable.Lookup(682539);
    // 
    // ShowFieldECheck
    // 
    this.ShowFieldECheck.EditValue = ((object)(true));
    this.ShowFieldECheck.Location = new System.Drawing.Point(592, 5);
    this.ShowFieldECheck.Name = StringTable.Lookup(802066);
    this.ShowFieldECheck.Properties.Caption = StringTable.Lookup(802079);
    this.ShowFieldECheck.Size = new System.Drawing.Size(107, 20);
    this.ShowFieldECheck.TabIndex = 256;
    this.ShowFieldECheck.CheckedChanged += new System.EventHandler(this.OnThirdFieldCheckChanged);
    // 
    // ShowFieldDCheck
    // 
    this.ShowFieldDCheck.Location = new System.Drawing.Point(479, 5);
    this.ShowFieldDCheck.Name = StringTable.Lookup(665609);
    this.ShowFieldDCheck.Properties.Caption = StringTable.Lookup(802149);
    this.ShowFieldDCheck.Size = new System.Drawing.Size(107, 20);
    this.ShowFieldDCheck.TabIndex = 255;
    this.ShowFieldDCheck.CheckedChanged += new System.EventHandler(this.OnSecondFieldCheckChanged);
    // 
    // ShowFieldCCheck
    // 
    this.ShowFieldCCheck.Location = new System.Drawing.Point(366, 5);
    this.ShowFieldCCheck.Name = StringTable.Lookup(665702);
    this.ShowFieldCCheck.Properties.Caption = StringTable.Lookup(802157);
    this.ShowFieldCCheck.Size = new System.Drawing.Size(107, 20);
    this.ShowFieldCCheck.TabIndex = 254;
    this.ShowFieldCCheck.CheckedChanged += new System.EventHandler(this.OnFirstFieldCheckChanged);
    // 
    // ProvideByColumnsCheck
    // 
    this.ProvideByColumnsCheck.Location = new System.Drawing.Point(180, 5);
    this.ProvideByColumnsCheck.Name = StringTable.Lookup(802160);
    this.ProvideByColumnsCheck.Properties.Caption = StringTable.Lookup(802116);
    this.ProvideByColumnsCheck.Size = new System.Drawing.Size(180, 20);
    this.ProvideByColumnsCheck.TabIndex = 253;
    this.ProvideByColumnsCheck.CheckedChanged += new System.EventHandler(this.OnChartDataOptionChanged);
    // 
    // ChartTypeCombo
    // 
    this.ChartTypeCombo.EditValue = StringTable.Lookup(802129);
    this.ChartTypeCombo.Location = new System.Drawing.Point(15, 5);
    this.ChartTypeCombo.Name = StringTable.Lookup(802132);
    this.ChartTypeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
    this.ChartTypeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
    this.ChartTypeCombo.Size = new System.Drawing.Size(149, 22);
    this.ChartTypeCombo.TabIndex = 252;
    this.ChartTypeCombo.SelectedIndexChanged += new System.EventHandler(this.OnChartTypeChanged);
    // 
    // splitContainerControl2
    // 
    this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
    this.splitContainerControl2.Horizontal = false;
    this.splitContainerControl2.Location = new System.Drawing.Point(0, 0);
    this.splitContainerControl2.Name = StringTable.Lookup(686141);
    this.splitContainerControl2.Panel1.Controls.Add(this.PivotGrid);
    this.splitContainerControl2.Panel1.Text = StringTable.Lookup(686659);
    this.splitContainerControl2.Panel2.Controls.Add(this.ChartControl);
    this.splitContainerControl2.Panel2.Text = StringTable.Lookup(686664);
    this.splitContainerControl2.Size = new System.Drawing.Size(777, 209);
    this.splitContainerControl2.SplitterPosition = 163;
    this.splitContainerControl2.TabIndex = 1;
    this.splitContainerControl2.Text = StringTable.Lookup(686141);
    // 
    // PivotGrid
    // 
    this.PivotGrid.Cursor = System.Windows.Forms.Cursors.Default;
    this.PivotGrid.DataSource = this.PivotView;
    this.PivotGrid.Dock = System.Windows.Forms.DockStyle.Fill;
    this.PivotGrid.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
    this.PivotFieldA,
    this.PivotFieldF,
    this.PivotFieldB,
    this.PivotFieldC,
    this.PivotFieldD,
    this.PivotFieldE});
    this.PivotGrid.Location = new System.Drawing.Point(0, 0);
    this.PivotGrid.Name = StringTable.Lookup(665692);
    this.PivotGrid.OptionsView.ShowColumnHeaders = false;
    this.PivotGrid.OptionsView.ShowDataHeaders = false;
    this.PivotGrid.OptionsView.ShowFilterHeaders = false;
    this.PivotGrid.Size = new System.Drawing.Size(777, 163);
    this.PivotGrid.TabIndex = 0;
    this.PivotGrid.CellDoubleClick += new DevExpress.XtraPivotGrid.PivotCellEventHandler(this.OnPivotCellDoubleClick);
    // 
    // PivotView
    // 
    this.PivotView.AllowNew = false;
    this.PivotView.Table = this.InventoryReportDataSet.PivotTable;
    // 
    // PivotFieldA
    // 
    this.PivotFieldA.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
    this.PivotFieldA.AreaIndex = 0;
    this.PivotFieldA.FieldName = StringTable.Lookup(24433);
    this.PivotFieldA.Name = StringTable.Lookup(665790);
    // 
    // PivotFieldF
    // 
    this.PivotFieldF.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
    this.PivotFieldF.AreaIndex = 1;
    this.PivotFieldF.FieldName = StringTable.Lookup(28831);
    this.PivotFieldF.Name = StringTable.Lookup(665913);
    this.PivotFieldF.Width = 200;
    // 
    // PivotFieldB
    // 
    this.PivotFieldB.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
    this.PivotFieldB.AreaIndex = 0;
    this.PivotFieldB.CellFormat.FormatString = StringTable.Lookup(686850);
    this.PivotFieldB.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.PivotFieldB.FieldName = StringTable.Lookup(29684);
    this.PivotFieldB.Name = StringTable.Lookup(665742);
    this.PivotFieldB.TotalCellFormat.FormatString = StringTable.Lookup(686850);
    this.PivotFieldB.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    // 
    // PivotFieldC
    // 
    this.PivotFieldC.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
    this.PivotFieldC.AreaIndex = 1;
    this.PivotFieldC.FieldName = StringTable.Lookup(26936);
    this.PivotFieldC.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.DateYear;
    this.PivotFieldC.Name = StringTable.Lookup(665832);
    this.PivotFieldC.UnboundFieldName = StringTable.Lookup(665832);
    // 
    // PivotFieldD
    // 
    this.PivotFieldD.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
    this.PivotFieldD.AreaIndex = 1;
    this.PivotFieldD.CellFormat.FormatString = StringTable.Lookup(686850);
    this.PivotFieldD.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.PivotFieldD.FieldName = StringTable.Lookup(26936);
    this.PivotFieldD.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.DateQuarter;
    this.PivotFieldD.Name = StringTable.Lookup(665797);
    this.PivotFieldD.TotalCellFormat.FormatString = StringTable.Lookup(686850);
    this.PivotFieldD.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.PivotFieldD.UnboundFieldName = StringTable.Lookup(665797);
    this.PivotFieldD.Visible = false;
    // 
    // PivotFieldE
    // 
    this.PivotFieldE.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
    this.PivotFieldE.AreaIndex = 0;
    this.PivotFieldE.CellFormat.FormatString = StringTable.Lookup(686850);
    this.PivotFieldE.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.PivotFieldE.FieldName = StringTable.Lookup(26936);
    this.PivotFieldE.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.DateMonth;
    this.PivotFieldE.Name = StringTable.Lookup(665823);
    this.PivotFieldE.TotalCellFormat.FormatString = StringTable.Lookup(686850);
    this.PivotFieldE.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.PivotFieldE.UnboundFieldName = StringTable.Lookup(665823);
    // 
    // ChartControl
    // 
    this.ChartControl.DataBindings = null;
    this.ChartControl.DataSource = this.InventoryDataSet.ChartTable;
    xyDiagram3D1.RotationMatrixSerializable = StringTable.Lookup(802213);
    this.ChartControl.Diagram = xyDiagram3D1;
    this.ChartControl.Dock = System.Windows.Forms.DockStyle.Fill;
    this.ChartControl.Legend.Name = StringTable.Lookup(1037966);
    this.ChartControl.Location = new System.Drawing.Point(0, 0);
    this.ChartControl.Name = StringTable.Lookup(801289);
    bar3DSeriesLabel1.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
    series1.Label = bar3DSeriesLabel1;
    series1.Name = StringTable.Lookup(801303);
    series1.View = sideBySideBar3DSeriesView1;
    bar3DSeriesLabel2.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
    series2.Label = bar3DSeriesLabel2;
    series2.Name = StringTable.Lookup(801310);
    series2.View = sideBySideBar3DSeriesView2;
    this.ChartControl.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
    series1,
    series2};
    bar3DSeriesLabel3.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
    this.ChartControl.SeriesTemplate.Label = bar3DSeriesLabel3;
    this.ChartControl.SeriesTemplate.View = sideBySideBar3DSeriesView3;
    this.ChartControl.Size = new System.Drawing.Size(777, 40);
    this.ChartControl.TabIndex = 0;
    // 
    // CommonDataSet
    // 
    this.CommonDataSet.DataSetName = StringTable.Lookup(226406);
    this.CommonDataSet.Locale = new System.Globalization.CultureInfo(StringTable.Lookup(226389));
    this.CommonDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
    // 
    // DetailView
    // 
    this.DetailView.AllowDelete = false;
    this.DetailView.Sort = StringTable.Lookup(24433);
    this.DetailView.Table = this.InventoryDataSet.ProductTable;
    // 
    // SummaryView
    // 
    this.SummaryView.AllowDelete = false;
    this.SummaryView.AllowEdit = false;
    this.SummaryView.AllowNew = false;
    this.SummaryView.Sort = StringTable.Lookup(674000);
    this.SummaryView.Table = this.CommonDataSet.CodeTable;
    // 
    // TotalView
    // 
    this.TotalView.AllowDelete = false;
    this.TotalView.AllowEdit = false;
    this.TotalView.Table = this.InventoryDataSet.TotalTable;
    // 
    // originalView
    // 
    this.originalView.AllowDelete = false;
    this.originalView.AllowEdit = false;
    this.originalView.Sort = StringTable.Lookup(24433);
    this.originalView.Table = this.InventoryDataSet.ItemCodeTable;
    // 
    // StockView
    // 
    this.StockView.AllowDelete = false;
    this.StockView.AllowEdit = false;
    this.StockView.RowFilter = StringTable.Lookup(864610);
    this.StockView.Sort = StringTable.Lookup(26531);
    this.StockView.Table = this.CommonDataSet.CodeTable;
    // 
    // ItemView
    // 
    this.ItemView.AllowDelete = false;
    this.ItemView.AllowEdit = false;
    this.ItemView.Table = this.InventoryDataSet.ItemTable;
    // 
    // LocationView
    // 
    this.LocationView.AllowDelete = false;
    this.LocationView.AllowEdit = false;
    this.LocationView.Sort = StringTable.Lookup(29260);
    this.LocationView.Table = this.CommonDataSet.LocationTable;
    // 
    // StockViewB
    // 
    this.StockViewB.AllowDelete = false;
    this.StockViewB.AllowEdit = false;
    this.StockViewB.RowFilter = StringTable.Lookup(864676);
    this.StockViewB.Sort = StringTable.Lookup(26531);
    this.StockViewB.Table = this.CommonDataSet.CodeTable;
    // 
    // ValuationView
    // 
    this.ValuationView.AllowDelete = false;
    this.ValuationView.AllowEdit = false;
    this.ValuationView.Sort = StringTable.Lookup(29185);
    this.ValuationView.Table = this.CommonDataSet.ValuationTable;
    // 
    // ReadViewB
    // 
    this.ReadViewB.AllowNew = false;
    this.ReadViewB.Table = this.InventoryReportDataSet.DetailTable;
    // 
    // ReportsDataSet
    // 
    this.ReportsDataSet.DataSetName = StringTable.Lookup(627758);
    this.ReportsDataSet.Locale = new System.Globalization.CultureInfo(StringTable.Lookup(31595));
    this.ReportsDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
    // 
    // ReportsView
    // 
    this.ReportsView.Table = this.ReportsDataSet.ReportTable;
    // 
    // SettingsTabs
    // 
    this.SettingsTabs.Controls.Add(this.tabPage1);
    this.SettingsTabs.Controls.Add(this.tabPage2);
    this.SettingsTabs.Dock = System.Windows.Forms.DockStyle.Fill;
    this.SettingsTabs.Location = new System.Drawing.Point(0, 0);
    this.SettingsTabs.Name = StringTable.Lookup(686615);
    this.SettingsTabs.SelectedIndex = 0;
    this.SettingsTabs.Size = new System.Drawing.Size(798, 401);
    this.SettingsTabs.TabIndex = 1;
    // 
    // tabPage1
    // 
    this.tabPage1.Controls.Add(this.splitContainerControl1);
    this.tabPage1.Location = new System.Drawing.Point(4, 27);
    this.tabPage1.Name = StringTable.Lookup(686691);
    this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
    this.tabPage1.Size = new System.Drawing.Size(790, 370);
    this.tabPage1.TabIndex = 0;
    this.tabPage1.Text = StringTable.Lookup(686691);
    this.tabPage1.UseVisualStyleBackColor = true;
    // 
    // tabPage2
    // 
    this.tabPage2.Controls.Add(this.splitContainerControl4);
    this.tabPage2.Location = new System.Drawing.Point(4, 27);
    this.tabPage2.Name = StringTable.Lookup(686130);
    this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
    this.tabPage2.Size = new System.Drawing.Size(790, 370);
    this.tabPage2.TabIndex = 1;
    this.tabPage2.Text = StringTable.Lookup(1037983);
    this.tabPage2.UseVisualStyleBackColor = true;
    // 
    // splitContainerControl4
    // 
    this.splitContainerControl4.Dock = System.Windows.Forms.DockStyle.Fill;
    this.splitContainerControl4.Horizontal = false;
    this.splitContainerControl4.Location = new System.Drawing.Point(3, 3);
    this.splitContainerControl4.Name = StringTable.Lookup(682920);
    this.splitContainerControl4.Panel1.Controls.Add(this.checkBox3);
    this.splitContainerControl4.Panel1.Controls.Add(this.comboBox1);
    this.splitContainerControl4.Panel1.Controls.Add(this.label4);
    this.splitContainerControl4.Panel1.Controls.Add(this.label3);
    this.splitContainerControl4.Panel1.Controls.Add(this.checkBox2);
    this.splitContainerControl4.Panel1.Controls.Add(this.ApplyButton);
    this.splitContainerControl4.Panel1.Controls.Add(this.rangeToBox);
    this.splitContainerControl4.Panel1.Controls.Add(this.rangeFromBox);
    this.splitContainerControl4.Panel1.Controls.Add(this.label1);
    this.splitContainerControl4.Panel1.Controls.Add(this.dateTimePicker3);
    this.splitContainerControl4.Panel1.Controls.Add(this.ToDatePicker);
    this.splitContainerControl4.Panel1.Controls.Add(this.label2);
    this.splitContainerControl4.Panel1.Text = StringTable.Lookup(686659);
    this.splitContainerControl4.Panel2.Controls.Add(this.BalanceGrid);
    this.splitContainerControl4.Panel2.Text = StringTable.Lookup(686664);
    this.splitContainerControl4.Size = new System.Drawing.Size(784, 364);
    this.splitContainerControl4.SplitterPosition = 78;
    this.splitContainerControl4.TabIndex = 0;
    this.splitContainerControl4.Text = StringTable.Lookup(682920);
    // 
    // checkBox3
    // 
    this.checkBox3.AutoSize = true;
    this.checkBox3.Checked = true;
    this.checkBox3.CheckState = System.Windows.Forms.CheckState.Checked;
    this.checkBox3.Location = new System.Drawing.Point(706, 11);
    this.checkBox3.Name = StringTable.Lookup(686784);
    this.checkBox3.Size = new System.Drawing.Size(50, 21);
    this.checkBox3.TabIndex = 253;
    this.checkBox3.Text = StringTable.Lookup(666405);
    // 
    // comboBox1
    // 
    this.comboBox1.DisplayMember = StringTable.Lookup(28831);
    this.comboBox1.FormattingEnabled = true;
    this.comboBox1.Location = new System.Drawing.Point(558, 42);
    this.comboBox1.Name = StringTable.Lookup(687174);
    this.comboBox1.Size = new System.Drawing.Size(107, 24);
    this.comboBox1.TabIndex = 252;
    this.comboBox1.ValueMember = StringTable.Lookup(26531);
    // 
    // label4
    // 
    this.label4.BackColor = System.Drawing.Color.Transparent;
    this.label4.Location = new System.Drawing.Point(295, 43);
    this.label4.Name = StringTable.Lookup(686194);
    this.label4.Size = new System.Drawing.Size(89, 20);
    this.label4.TabIndex = 251;
    this.label4.Text = StringTable.Lookup(686194);
    this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
    // 
    // label3
    // 
    this.label3.BackColor = System.Drawing.Color.Transparent;
    this.label3.Location = new System.Drawing.Point(15, 43);
    this.label3.Name = StringTable.Lookup(687211);
    this.label3.Size = new System.Drawing.Size(99, 20);
    this.label3.TabIndex = 250;
    this.label3.Text = StringTable.Lookup(687211);
    this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
    // 
    // checkBox2
    // 
    this.checkBox2.AutoSize = true;
    this.checkBox2.Checked = true;
    this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
    this.checkBox2.Location = new System.Drawing.Point(558, 11);
    this.checkBox2.Name = StringTable.Lookup(686727);
    this.checkBox2.Size = new System.Drawing.Size(138, 21);
    this.checkBox2.TabIndex = 249;
    this.checkBox2.Text = StringTable.Lookup(1011923);
    // 
    // ApplyButton
    // 
    this.ApplyButton.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
    this.ApplyButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.ApplyButton.Font = new System.Drawing.Font(StringTable.Lookup(687124), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
    this.ApplyButton.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
    this.ApplyButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Lookup(914620))));
    this.ApplyButton.Location = new System.Drawing.Point(671, 42);
    this.ApplyButton.MaximumSize = new System.Drawing.Size(29, 24);
    this.ApplyButton.MinimumSize = new System.Drawing.Size(0, 24);
    this.ApplyButton.Name = StringTable.Lookup(914573);
    this.ApplyButton.Size = new System.Drawing.Size(29, 24);
    this.ApplyButton.TabIndex = 248;
    this.ApplyButton.TabStop = false;
    this.ApplyButton.UseVisualStyleBackColor = false;
    this.ApplyButton.Click += new System.EventHandler(this.OnPrintClick);
    // 
    // rangeToBox
    // 
    this.rangeToBox.EnterMoveNextControl = true;
    this.rangeToBox.Location = new System.Drawing.Point(391, 42);
    this.rangeToBox.MinimumSize = new System.Drawing.Size(0, 24);
    this.rangeToBox.Name = StringTable.Lookup(773366);
    this.rangeToBox.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
    this.rangeToBox.Properties.AutoHeight = false;
    this.rangeToBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
    this.rangeToBox.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
    this.rangeToBox.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
    new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.Lookup(24433), StringTable.Lookup(24433), 75, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
    new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.Lookup(28831), StringTable.Lookup(28831), 175, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.Ascending)});
    this.rangeToBox.Properties.DataSource = this.RangeToView;
    this.rangeToBox.Properties.DisplayMember = StringTable.Lookup(24433);
    this.rangeToBox.Properties.DropDownRows = 10;
    this.rangeToBox.Properties.NullText = "";
    this.rangeToBox.Properties.PopupWidth = 600;
    this.rangeToBox.Properties.ShowFooter = false;
    this.rangeToBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
    this.rangeToBox.Properties.ValueMember = StringTable.Lookup(24433);
    this.rangeToBox.Size = new System.Drawing.Size(161, 24);
    this.rangeToBox.TabIndex = 247;
    this.rangeToBox.Click += new System.EventHandler(this.OnRangeBoxEnter);
    // 
    // RangeToView
    // 
    this.RangeToView.Sort = StringTable.Lookup(24433);
    this.RangeToView.Table = this.InventoryDataSet.ItemCodeTable;
    // 
    // rangeFromBox
    // 
    this.rangeFromBox.EnterMoveNextControl = true;
    this.rangeFromBox.Location = new System.Drawing.Point(122, 42);
    this.rangeFromBox.MinimumSize = new System.Drawing.Size(0, 24);
    this.rangeFromBox.Name = StringTable.Lookup(773326);
    this.rangeFromBox.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
    this.rangeFromBox.Properties.AutoHeight = false;
    this.rangeFromBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
    this.rangeFromBox.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
    this.rangeFromBox.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
    new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.Lookup(24433), StringTable.Lookup(24433), 75, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
    new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.Lookup(28831), StringTable.Lookup(28831), 175, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.Ascending)});
    this.rangeFromBox.Properties.DataSource = this.RangeFromView;
    this.rangeFromBox.Properties.DisplayMember = StringTable.Lookup(24433);
    this.rangeFromBox.Properties.DropDownRows = 10;
    this.rangeFromBox.Properties.NullText = "";
    this.rangeFromBox.Properties.PopupWidth = 600;
    this.rangeFromBox.Properties.ShowFooter = false;
    this.rangeFromBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
    this.rangeFromBox.Properties.ValueMember = StringTable.Lookup(24433);
    this.rangeFromBox.Size = new System.Drawing.Size(167, 24);
    this.rangeFromBox.TabIndex = 246;
    this.rangeFromBox.Click += new System.EventHandler(this.OnRangeBoxEnter);
    // 
    // RangeFromView
    // 
    this.RangeFromView.Sort = StringTable.Lookup(24433);
    this.RangeFromView.Table = this.InventoryDataSet.ItemCodeTable;
    // 
    // label1
    // 
    this.label1.BackColor = System.Drawing.Color.Transparent;
    this.label1.Location = new System.Drawing.Point(15, 12);
    this.label1.Name = StringTable.Lookup(687133);
    this.label1.Size = new System.Drawing.Size(99, 20);
    this.label1.TabIndex = 245;
    this.label1.Text = StringTable.Lookup(687133);
    this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
    // 
    // dateTimePicker3
    // 
    this.dateTimePicker3.Format = System.Windows.Forms.DateTimePickerFormat.Short;
    this.dateTimePicker3.Location = new System.Drawing.Point(122, 10);
    this.dateTimePicker3.Name = StringTable.Lookup(686178);
    this.dateTimePicker3.Size = new System.Drawing.Size(167, 23);
    this.dateTimePicker3.TabIndex = 244;
    this.dateTimePicker3.ValueChanged += new System.EventHandler(this.OnDatePickerLeave);
    // 
    // ToDatePicker
    // 
    this.ToDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
    this.ToDatePicker.Location = new System.Drawing.Point(391, 10);
    this.ToDatePicker.Name = StringTable.Lookup(686098);
    this.ToDatePicker.Size = new System.Drawing.Size(161, 23);
    this.ToDatePicker.TabIndex = 242;
    this.ToDatePicker.ValueChanged += new System.EventHandler(this.OnDatePickerLeave);
    // 
    // label2
    // 
    this.label2.BackColor = System.Drawing.Color.Transparent;
    this.label2.Location = new System.Drawing.Point(295, 12);
    this.label2.Name = StringTable.Lookup(687202);
    this.label2.Size = new System.Drawing.Size(89, 20);
    this.label2.TabIndex = 243;
    this.label2.Text = StringTable.Lookup(687202);
    this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
    // 
    // BalanceGrid
    // 
    this.BalanceGrid.Cursor = System.Windows.Forms.Cursors.Default;
    this.BalanceGrid.DataSource = this.workingView;
    this.BalanceGrid.Dock = System.Windows.Forms.DockStyle.Fill;
    this.BalanceGrid.Location = new System.Drawing.Point(0, 0);
    this.BalanceGrid.MainView = this.BalanceGridView;
    this.BalanceGrid.Name = StringTable.Lookup(686161);
    this.BalanceGrid.Size = new System.Drawing.Size(784, 280);
    this.BalanceGrid.TabIndex = 0;
    this.BalanceGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
    this.BalanceGridView});
    this.BalanceGrid.DoubleClick += new System.EventHandler(this.OnSaveClick);
    // 
    // workingView
    // 
    this.workingView.Table = this.InventoryReportDataSet.BalanceTable;
    // 
    // BalanceGridView
    // 
    this.BalanceGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
    this.FilterColumn001,
    this.FilterColumn002,
    this.FilterColumn003,
    this.FilterColumn004,
    this.FilterColumn005,
    this.FilterColumn006,
    this.FilterColumn007,
    this.FilterColumn008,
    this.FilterColumn009,
    this.FilterColumn010,
    this.FilterColumn011,
    this.FilterColumn012,
    this.FilterColumn013,
    this.ExportColumn001,
    this.ExportColumn002,
    this.ExportColumn003});
    this.BalanceGridView.GridControl = this.BalanceGrid;
    this.BalanceGridView.Name = StringTable.Lookup(688485);
    this.BalanceGridView.OptionsBehavior.Editable = false;
    this.BalanceGridView.OptionsBehavior.ReadOnly = true;
    this.BalanceGridView.OptionsLayout.LayoutVersion = StringTable.Lookup(684117);
    this.BalanceGridView.OptionsView.ShowFooter = true;
    this.BalanceGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.OnGridPopupMenuShowing);
    // 
    // FilterColumn001
    // 
    this.FilterColumn001.Caption = StringTable.Lookup(716946);
    this.FilterColumn001.FieldName = StringTable.Lookup(24433);
    this.FilterColumn001.Name = StringTable.Lookup(716946);
    this.FilterColumn001.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
    this.FilterColumn001.Visible = true;
    this.FilterColumn001.VisibleIndex = 0;
    // 
    // FilterColumn002
    // 
    this.FilterColumn002.Caption = StringTable.Lookup(717024);
    this.FilterColumn002.FieldName = StringTable.Lookup(28831);
    this.FilterColumn002.Name = StringTable.Lookup(717024);
    this.FilterColumn002.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
    this.FilterColumn002.Visible = true;
    this.FilterColumn002.VisibleIndex = 1;
    // 
    // FilterColumn003
    // 
    this.FilterColumn003.Caption = StringTable.Lookup(717038);
    this.FilterColumn003.FieldName = StringTable.Lookup(26672);
    this.FilterColumn003.Name = StringTable.Lookup(717038);
    this.FilterColumn003.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
    this.FilterColumn003.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
    this.FilterColumn003.Visible = true;
    this.FilterColumn003.VisibleIndex = 2;
    // 
    // FilterColumn004
    // 
    this.FilterColumn004.Caption = StringTable.Lookup(717052);
    this.FilterColumn004.DisplayFormat.FormatString = StringTable.Lookup(687249);
    this.FilterColumn004.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
    this.FilterColumn004.FieldName = StringTable.Lookup(29595);
    this.FilterColumn004.Name = StringTable.Lookup(717052);
    this.FilterColumn004.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
    this.FilterColumn004.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
    this.FilterColumn004.Visible = true;
    this.FilterColumn004.VisibleIndex = 3;
    // 
    // FilterColumn005
    // 
    this.FilterColumn005.Caption = StringTable.Lookup(717002);
    this.FilterColumn005.FieldName = StringTable.Lookup(552841);
    this.FilterColumn005.Name = StringTable.Lookup(717002);
    this.FilterColumn005.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
    this.FilterColumn005.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
    this.FilterColumn005.Visible = true;
    this.FilterColumn005.VisibleIndex = 4;
    // 
    // FilterColumn006
    // 
    this.FilterColumn006.Caption = StringTable.Lookup(717016);
    this.FilterColumn006.DisplayFormat.FormatString = StringTable.Lookup(915115);
    this.FilterColumn006.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.FilterColumn006.FieldName = StringTable.Lookup(353272);
    this.FilterColumn006.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.FilterColumn006.Name = StringTable.Lookup(717016);
    this.FilterColumn006.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
    this.FilterColumn006.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
    this.FilterColumn006.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringTable.Lookup(353272), StringTable.Lookup(960542))});
    this.FilterColumn006.Visible = true;
    this.FilterColumn006.VisibleIndex = 5;
    // 
    // FilterColumn007
    // 
    this.FilterColumn007.Caption = StringTable.Lookup(717094);
    this.FilterColumn007.DisplayFormat.FormatString = StringTable.Lookup(915115);
    this.FilterColumn007.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.FilterColumn007.FieldName = StringTable.Lookup(353170);
    this.FilterColumn007.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.FilterColumn007.Name = StringTable.Lookup(717094);
    this.FilterColumn007.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
    this.FilterColumn007.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
    this.FilterColumn007.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringTable.Lookup(353170), StringTable.Lookup(960542))});
    this.FilterColumn007.Visible = true;
    this.FilterColumn007.VisibleIndex = 6;
    // 
    // FilterColumn008
    // 
    this.FilterColumn008.Caption = StringTable.Lookup(717108);
    this.FilterColumn008.DisplayFormat.FormatString = StringTable.Lookup(686850);
    this.FilterColumn008.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.FilterColumn008.FieldName = StringTable.Lookup(29676);
    this.FilterColumn008.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.FilterColumn008.Name = StringTable.Lookup(717108);
    this.FilterColumn008.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
    this.FilterColumn008.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
    this.FilterColumn008.Visible = true;
    this.FilterColumn008.VisibleIndex = 7;
    // 
    // FilterColumn009
    // 
    this.FilterColumn009.Caption = StringTable.Lookup(717058);
    this.FilterColumn009.DisplayFormat.FormatString = StringTable.Lookup(686850);
    this.FilterColumn009.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.FilterColumn009.FieldName = StringTable.Lookup(552828);
    this.FilterColumn009.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.FilterColumn009.Name = StringTable.Lookup(717058);
    this.FilterColumn009.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
    this.FilterColumn009.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
    this.FilterColumn009.Visible = true;
    this.FilterColumn009.VisibleIndex = 8;
    // 
    // FilterColumn010
    // 
    this.FilterColumn010.Caption = StringTable.Lookup(716892);
    this.FilterColumn010.DisplayFormat.FormatString = StringTable.Lookup(686850);
    this.FilterColumn010.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.FilterColumn010.FieldName = StringTable.Lookup(552866);
    this.FilterColumn010.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.FilterColumn010.Name = StringTable.Lookup(716892);
    this.FilterColumn010.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
    this.FilterColumn010.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
    this.FilterColumn010.Visible = true;
    this.FilterColumn010.VisibleIndex = 9;
    // 
    // FilterColumn011
    // 
    this.FilterColumn011.Caption = StringTable.Lookup(716982);
    this.FilterColumn011.DisplayFormat.FormatString = StringTable.Lookup(686850);
    this.FilterColumn011.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.FilterColumn011.FieldName = StringTable.Lookup(552783);
    this.FilterColumn011.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.FilterColumn011.Name = StringTable.Lookup(716982);
    this.FilterColumn011.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
    this.FilterColumn011.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
    this.FilterColumn011.Visible = true;
    this.FilterColumn011.VisibleIndex = 10;
    // 
    // FilterColumn012
    // 
    this.FilterColumn012.Caption = StringTable.Lookup(717072);
    this.FilterColumn012.DisplayFormat.FormatString = StringTable.Lookup(915115);
    this.FilterColumn012.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.FilterColumn012.FieldName = StringTable.Lookup(552713);
    this.FilterColumn012.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.FilterColumn012.Name = StringTable.Lookup(717072);
    this.FilterColumn012.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
    this.FilterColumn012.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
    this.FilterColumn012.Visible = true;
    this.FilterColumn012.VisibleIndex = 11;
    // 
    // FilterColumn013
    // 
    this.FilterColumn013.Caption = StringTable.Lookup(717086);
    this.FilterColumn013.DisplayFormat.FormatString = StringTable.Lookup(915115);
    this.FilterColumn013.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.FilterColumn013.FieldName = StringTable.Lookup(552725);
    this.FilterColumn013.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.FilterColumn013.Name = StringTable.Lookup(717086);
    this.FilterColumn013.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
    this.FilterColumn013.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
    this.FilterColumn013.Visible = true;
    this.FilterColumn013.VisibleIndex = 12;
    // 
    // ExportColumn001
    // 
    this.ExportColumn001.Caption = StringTable.Lookup(717164);
    this.ExportColumn001.DisplayFormat.FormatString = StringTable.Lookup(915115);
    this.ExportColumn001.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ExportColumn001.FieldName = StringTable.Lookup(99025);
    this.ExportColumn001.Name = StringTable.Lookup(717164);
    this.ExportColumn001.Visible = true;
    this.ExportColumn001.VisibleIndex = 13;
    // 
    // ExportColumn002
    // 
    this.ExportColumn002.Caption = StringTable.Lookup(1038056);
    this.ExportColumn002.DisplayFormat.FormatString = StringTable.Lookup(686850);
    this.ExportColumn002.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ExportColumn002.FieldName = StringTable.Lookup(25750);
    this.ExportColumn002.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.ExportColumn002.Name = StringTable.Lookup(1038056);
    // 
    // ExportColumn003
    // 
    this.ExportColumn003.Caption = StringTable.Lookup(1038070);
    this.ExportColumn003.DisplayFormat.FormatString = StringTable.Lookup(686850);
    this.ExportColumn003.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.ExportColumn003.FieldName = StringTable.Lookup(552890);
    this.ExportColumn003.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.ExportColumn003.Name = StringTable.Lookup(1038070);
    // 
    // BalanceReportForm
    // 
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
    this.BackColor = System.Drawing.SystemColors.ControlLightLight;
    this.ClientSize = new System.Drawing.Size(798, 401);
    this.Controls.Add(this.SettingsTabs);
    this.DoubleBuffered = true;
    this.Font = new System.Drawing.Font(StringTable.Lookup(687124), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
    this.ContextHelp.SetHelpKeyword(this, "");
    this.ContextHelp.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
    this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Lookup(687344))));
    this.Name = StringTable.Lookup(1038020);
    this.ContextHelp.SetShowHelp(this, true);
    this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
    this.Tag = StringTable.Lookup(719470);
    this.Text = StringTable.Lookup(1038043);
    this.Closing += new System.ComponentModel.CancelEventHandler(this.OnFormClosing);
    this.Load += new System.EventHandler(this.InitializeReport);
    this.BackColorChanged += new System.EventHandler(this.HandlePrintCommand);
    this.Enter += new System.EventHandler(this.RefreshStatusText);
    ((System.ComponentModel.ISupportInitialize)(this.DetailGridView)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.ProductLookUp)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.MainGrid)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.ReportsViewB)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.InventoryReportDataSet)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.SummaryGridView)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.ReportsLookUpE)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.ReportsLookUpJ)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.ReportsLookUpK)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.ReportsLookUpL)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.TotalGridView)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.ReadLookUp)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.SummaryGridViewB)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.ReportsLookUpF)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.ReportsLookUpG)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.TotalGridViewB)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.ReportsLookUpH)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.GroupGridView)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.GroupGridViewB)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.ReportsGridView)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.ReportsLookUpC)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.ReportsLookUpA)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit4)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.ReportsLookUpI)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.ReportsLookUpD)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.MainGridView)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.InventoryView)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.InventoryDataSet)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
    this.splitContainerControl1.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.ReportTabs)).EndInit();
    this.ReportTabs.ResumeLayout(false);
    this.FirstTabPage.ResumeLayout(false);
    this.xtraTabPage2.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).EndInit();
    this.splitContainerControl3.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.ShowFieldECheck.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.ShowFieldDCheck.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.ShowFieldCCheck.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.ProvideByColumnsCheck.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.ChartTypeCombo.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
    this.splitContainerControl2.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.PivotGrid)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.PivotView)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(xyDiagram3D1)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(bar3DSeriesLabel1)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(sideBySideBar3DSeriesView1)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(bar3DSeriesLabel2)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(sideBySideBar3DSeriesView2)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(bar3DSeriesLabel3)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(sideBySideBar3DSeriesView3)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.ChartControl)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.CommonDataSet)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.DetailView)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.SummaryView)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.TotalView)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.originalView)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.StockView)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.ItemView)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.LocationView)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.StockViewB)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.ValuationView)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.ReadViewB)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.ReportsDataSet)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.ReportsView)).EndInit();
    this.SettingsTabs.ResumeLayout(false);
    this.tabPage1.ResumeLayout(false);
    this.tabPage2.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl4)).EndInit();
    this.splitContainerControl4.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.rangeToBox.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.RangeToView)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.rangeFromBox.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.RangeFromView)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.BalanceGrid)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.workingView)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.BalanceGridView)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.ExportView)).EndInit();
    this.ResumeLayout(false);
}
    private System.Data.DataView PivotView;
    private System.Data.DataView StockViewB;
    private System.Data.DataView RangeToView;
    private System.Data.DataView RangeFromView;
    private System.Windows.Forms.DateTimePicker ToDatePicker;
    private DevExpress.XtraGrid.GridControl BalanceGrid;
    private DevExpress.XtraGrid.Views.Grid.GridView BalanceGridView;
}
