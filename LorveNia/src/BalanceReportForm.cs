/*
 * Sets up a report form that holds several data grids, a pivot grid feeding a chart, date pickers
 * and filter controls, together with the data views, ODBC commands, lists and memory streams
 * behind them. The constructor first runs InitializeComponent. It then applies layout direction,
 * captions and colour, records the starting size, creates the drill-down popup over the shared
 * GridModel, and ties the pivot grid's chart-data options and field visibility to check boxes. It
 * also fills the chart type list and binds the chart to the pivot grid. Last, it sets display
 * formats on many grid columns and copies one composed summary string into most totals and group
 * summaries. Dispose releases the memory streams, the AmountFormatter and the component container
 * when disposing is true, then hands on to BaseForm.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using System.Data.Odbc;
using System.Drawing.Printing;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraCharts;
using JRO;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Controls;
using LorveNia;



public partial class BalanceReportForm : BaseForm{
	/// <summary>
	/// Created by its field initializer, which C# runs before the constructor body, so the accessor
	/// exists even before InitializeComponent is called.
	/// </summary>
	private LorveNia.DbProviderClass DataAccessor = new LorveNia.DbProviderClass();
	/// <summary>
	/// PrimaryCommand, SecondaryCommand and DataConnection have no initializers, so each is null
	/// until something assigns it; code that reads them must allow for null.
	/// </summary>
	private System.Data.Common.DbCommand PrimaryCommand;
	private System.Data.Common.DbCommand SecondaryCommand;
	private System.Data.Common.DbConnection DataConnection;
	/// <summary>
	/// Built in the constructor around GridModel, after GridModel's own initializer has run, and
	/// then made resizable.
	/// </summary>
	private Popup drillDownHelper;
	private System.Windows.Forms.ToolTip HintToolTip;
	private System.Drawing.Color AccentColor;
	/// <summary>
	/// These three flags start false, the default for bool, and neither the constructor nor Dispose
	/// changes them.
	/// </summary>
	private bool IsDataLoaded;
	private bool IsExporting;
	private bool IsRefreshing;
	/// <summary>
	/// Set once in the constructor, after InitializeComponent, the layout-direction switch and the
	/// caption update, so they hold the form's size at the end of setup rather than any size the
	/// user resizes to later.
	/// </summary>
	private int OriginalHeight;
	private int OriginalWidth;
	/// <summary>
	/// Holds DateTime's default value, which equals DateTime.MinValue, until assigned.
	/// </summary>
	private System.DateTime LastRefreshTime;
	/// <summary>
	/// Holds the zero value of MenuCommands.ViewMode until assigned.
	/// </summary>
	private MenuCommands.ViewMode GridState;
	private System.Windows.Forms.HelpProvider ContextHelp;
	private LorveNia.dsInventory InventoryDataSet;
	private System.Data.DataView InventoryView;
	private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
	private System.Windows.Forms.ComboBox ReportTypeCombo;
	private System.Windows.Forms.Label label14;
	private dsCommon CommonDataSet;
	private System.Windows.Forms.Label label10;
	private System.Windows.Forms.DateTimePicker dateTimePicker2;
	private System.Windows.Forms.DateTimePicker dateTimePicker1;
	private System.Windows.Forms.Label label9;
	private DevExpress.XtraGrid.GridControl MainGrid;
	private DevExpress.XtraGrid.Views.Grid.GridView MainGridView;
	private DevExpress.XtraGrid.Views.Grid.GridView DetailGridView;
	private DevExpress.XtraGrid.Views.Grid.GridView SummaryGridView;
	private DevExpress.XtraGrid.Views.Grid.GridView TotalGridView;
	private DevExpress.XtraGrid.Columns.GridColumn MainColumn001;
	private DevExpress.XtraGrid.Columns.GridColumn MainColumn002;
	private DevExpress.XtraGrid.Columns.GridColumn MainColumn003;
	private DevExpress.XtraGrid.Columns.GridColumn MainColumn004;
	private DevExpress.XtraGrid.Columns.GridColumn MainColumn005;
	private DevExpress.XtraGrid.Columns.GridColumn MainColumn006;
	private DevExpress.XtraGrid.Columns.GridColumn MainColumn007;
	private DevExpress.XtraGrid.Columns.GridColumn MainColumn008;
	private DevExpress.XtraGrid.Columns.GridColumn MainColumn009;
	private DevExpress.XtraGrid.Columns.GridColumn MainColumn010;
	private DevExpress.XtraGrid.Columns.GridColumn MainColumn011;
	private DevExpress.XtraGrid.Columns.GridColumn MainColumn012;
	private DevExpress.XtraGrid.Columns.GridColumn MainColumn013;
	private DevExpress.XtraGrid.Columns.GridColumn MainColumn014;
	private DevExpress.XtraGrid.Columns.GridColumn MainColumn015;
	private DevExpress.XtraGrid.Columns.GridColumn MainColumn016;
	private DevExpress.XtraGrid.Columns.GridColumn MainColumn017;
	private DevExpress.XtraGrid.Columns.GridColumn MainColumn018;
	private System.Windows.Forms.SaveFileDialog ExportSaveDialog;
	private DevExpress.XtraGrid.Columns.GridColumn MainColumn019;
	private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit ProductLookUp;
	private System.Data.DataView DetailView;
	private System.Data.DataView SummaryView;
	private DevExpress.XtraGrid.Views.Grid.GridView SummaryGridViewB;
	private DevExpress.XtraGrid.Views.Grid.GridView TotalGridViewB;
	private System.Data.DataView TotalView;
	private DevExpress.XtraGrid.Views.Grid.GridView GroupGridView;
	private DevExpress.XtraGrid.Views.Grid.GridView GroupGridViewB;
	private System.Data.DataView originalView;
	private System.Data.DataView StockView;
	private System.Data.DataView ItemView;
	private System.Data.DataView LocationView;
	private System.Data.DataView MovementView;
	private System.Data.DataView ValuationView;
	private LorveNia.dsInventoryR InventoryReportDataSet;
	private System.Data.DataView ReadView;
	private System.Data.DataView ReadViewB;
	private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit ReadLookUp;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn001;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn002;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn003;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn004;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn005;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn006;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn007;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn008;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn009;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn010;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn011;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn012;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn013;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn014;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn015;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn016;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn017;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn018;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn019;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn020;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn021;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn022;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn023;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn024;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn025;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn026;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn027;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn028;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn029;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn030;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn031;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn032;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn033;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn034;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn035;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn036;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn037;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn038;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn039;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn040;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn041;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn042;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn043;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn044;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn045;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn046;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn047;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn048;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn049;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn050;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn051;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn052;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn053;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn054;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn055;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn056;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn057;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn058;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn059;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn060;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn061;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn062;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn063;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn064;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn065;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn066;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn067;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn068;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn069;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn070;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn071;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn072;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn073;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn074;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn075;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn076;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn077;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn078;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn079;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn080;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn081;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn082;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn083;
	private DevExpress.XtraGrid.Columns.GridColumn ReadColumn084;
	private DevExpress.XtraGrid.Columns.GridColumn gridColumn104;
	private DevExpress.XtraGrid.Columns.GridColumn gridColumn105;
	private DevExpress.XtraGrid.Columns.GridColumn gridColumn106;
	private System.Windows.Forms.Button button2;
	private DevExpress.XtraTab.XtraTabControl ReportTabs;
	private DevExpress.XtraTab.XtraTabPage FirstTabPage;
	private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
	private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
	private DevExpress.XtraPivotGrid.PivotGridControl PivotGrid;
	private DevExpress.XtraPivotGrid.PivotGridField PivotFieldA;
	private DevExpress.XtraPivotGrid.PivotGridField PivotFieldB;
	private DevExpress.XtraPivotGrid.PivotGridField PivotFieldC;
	private DevExpress.XtraPivotGrid.PivotGridField PivotFieldD;
	private DevExpress.XtraPivotGrid.PivotGridField PivotFieldE;
	private DevExpress.XtraCharts.ChartControl ChartControl;
	private DevExpress.XtraPivotGrid.PivotGridField PivotFieldF;
	private DevExpress.XtraEditors.SplitContainerControl splitContainerControl3;
	private DevExpress.XtraEditors.CheckEdit ShowFieldECheck;
	private DevExpress.XtraEditors.CheckEdit ShowFieldDCheck;
	private DevExpress.XtraEditors.CheckEdit ShowFieldCCheck;
	private DevExpress.XtraEditors.CheckEdit ProvideByColumnsCheck;
	private DevExpress.XtraEditors.ComboBoxEdit ChartTypeCombo;
	private LorveNia.dsReports ReportsDataSet;
	private System.Data.DataView ReportsView;
	private DevExpress.XtraGrid.Columns.GridColumn ReportsColumn001;
	private DevExpress.XtraGrid.Columns.GridColumn ReportsColumn002;
	private DevExpress.XtraGrid.Columns.GridColumn gridColumn107;
	private System.Data.DataView ReportsViewB;
	private DevExpress.XtraGrid.Views.Grid.GridView ReportsGridView;
	private DevExpress.XtraGrid.Columns.GridColumn ReportsColumn003;
	private DevExpress.XtraGrid.Columns.GridColumn ReportsColumn004;
	private DevExpress.XtraGrid.Columns.GridColumn ReportsColumn005;
	private DevExpress.XtraGrid.Columns.GridColumn ReportsColumn006;
	private DevExpress.XtraGrid.Columns.GridColumn ReportsColumn007;
	private DevExpress.XtraGrid.Columns.GridColumn ReportsColumn008;
	private DevExpress.XtraGrid.Columns.GridColumn ReportsColumn009;
	private DevExpress.XtraGrid.Columns.GridColumn ReportsColumn010;
	private DevExpress.XtraGrid.Columns.GridColumn ReportsColumn011;
	private DevExpress.XtraGrid.Columns.GridColumn ReportsColumn012;
	private DevExpress.XtraGrid.Columns.GridColumn ReportsColumn013;
	private DevExpress.XtraGrid.Columns.GridColumn ReportsColumn014;
	private DevExpress.XtraGrid.Columns.GridColumn ReportsColumn015;
	private DevExpress.XtraGrid.Columns.GridColumn ReportsColumn016;
	private DevExpress.XtraGrid.Columns.GridColumn ReportsColumn017;
	private DevExpress.XtraGrid.Columns.GridColumn ReportsColumn018;
	private DevExpress.XtraGrid.Columns.GridColumn ReportsColumn019;
	private DevExpress.XtraGrid.Columns.GridColumn ReportsColumn020;
	private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit ReportsLookUpA;
	private DevExpress.XtraGrid.Columns.GridColumn ReportsColumn021;
	private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
	private DevExpress.XtraGrid.Columns.GridColumn ReportsColumn022;
	private DevExpress.XtraGrid.Columns.GridColumn ReportsColumn023;
	private DevExpress.XtraGrid.Columns.GridColumn ReportsColumn024;
	private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit ReportsLookUpC;
	private DevExpress.XtraGrid.Columns.GridColumn ReportsColumn025;
	private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit ReportsLookUpD;
	private DevExpress.XtraGrid.Columns.GridColumn ReportsColumn026;
	private DevExpress.XtraGrid.Columns.GridColumn ReportsColumn027;
	private DevExpress.XtraGrid.Columns.GridColumn ReportsColumn028;
	private DevExpress.XtraGrid.Columns.GridColumn ReportsColumn029;
	private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit ReportsLookUpE;
	private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit ReportsLookUpF;
	private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit ReportsLookUpG;
	private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit ReportsLookUpH;
	private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit ReportsLookUpI;
	private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit ReportsLookUpJ;
	private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit ReportsLookUpK;
	private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit ReportsLookUpL;
	private DevExpress.XtraGrid.Columns.GridColumn ReportsColumn030;
	private DevExpress.XtraGrid.Columns.GridColumn ReportsColumn031;
	private DevExpress.XtraGrid.Columns.GridColumn ReportsColumn032;
	private DevExpress.XtraGrid.Columns.GridColumn ReportsColumn033;
	private DevExpress.XtraGrid.Columns.GridColumn ReportsColumn034;
	private DevExpress.XtraGrid.Columns.GridColumn ReportsColumn035;
	private DevExpress.XtraGrid.Columns.GridColumn ReportsColumn036;
	private DevExpress.XtraGrid.Columns.GridColumn ReportsColumn037;
	private DevExpress.XtraGrid.Columns.GridColumn ReportsColumn038;
	private DevExpress.XtraGrid.Columns.GridColumn ReportsColumn039;
	private System.Windows.Forms.CheckBox checkBox1;
	private System.Windows.Forms.TabControl SettingsTabs;
	private System.Windows.Forms.TabPage tabPage1;
	private System.Windows.Forms.TabPage tabPage2;
	private DevExpress.XtraEditors.SplitContainerControl splitContainerControl4;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.DateTimePicker dateTimePicker3;
	private System.Windows.Forms.DateTimePicker SettingsDatePicker;
	private System.Windows.Forms.Label label2;
	private DevExpress.XtraGrid.GridControl FilterGrid;
	private System.Data.DataView workingView;
	private DevExpress.XtraGrid.Views.Grid.GridView FilterGridView;
	private DevExpress.XtraGrid.Columns.GridColumn FilterColumn001;
	private DevExpress.XtraGrid.Columns.GridColumn FilterColumn002;
	private DevExpress.XtraGrid.Columns.GridColumn FilterColumn003;
	private DevExpress.XtraGrid.Columns.GridColumn FilterColumn004;
	private DevExpress.XtraGrid.Columns.GridColumn FilterColumn005;
	private DevExpress.XtraGrid.Columns.GridColumn FilterColumn006;
	private DevExpress.XtraGrid.Columns.GridColumn FilterColumn007;
	private DevExpress.XtraGrid.Columns.GridColumn FilterColumn008;
	private DevExpress.XtraGrid.Columns.GridColumn FilterColumn009;
	private DevExpress.XtraGrid.Columns.GridColumn FilterColumn010;
	private DevExpress.XtraGrid.Columns.GridColumn FilterColumn011;
	private DevExpress.XtraGrid.Columns.GridColumn FilterColumn012;
	private DevExpress.XtraGrid.Columns.GridColumn FilterColumn013;
	private System.Data.DataView FilterViewA;
	private System.Data.DataView FilterViewB;
	private AmountTextBox2 rangeFromBox;
	private AmountTextBox2 rangeToBox;
	private System.Windows.Forms.Button ApplyButton;
	private System.Windows.Forms.CheckBox checkBox2;
	private System.Data.DataView ExportView;
	private System.Windows.Forms.Label label4;
	private System.Windows.Forms.Label label3;
	private DevExpress.XtraGrid.Columns.GridColumn ExportColumn001;
	private System.Windows.Forms.ComboBox comboBox1;
	private DevExpress.XtraGrid.Columns.GridColumn ExportColumn002;
	private DevExpress.XtraGrid.Columns.GridColumn ExportColumn003;
	private System.Windows.Forms.CheckBox checkBox3;
	/// <summary>
	/// These three ODBC commands are created by their initializers with no command text or
	/// connection of their own; each field holds a separate command object.
	/// </summary>
	private System.Data.Odbc.OdbcCommand updateCommand = new System.Data.Odbc.OdbcCommand();
	private System.Data.Odbc.OdbcCommand insertCommand = new System.Data.Odbc.OdbcCommand();
	private System.Data.Odbc.OdbcCommand deleteCommand = new System.Data.Odbc.OdbcCommand();
	/// <summary>
	/// Starts as an empty table with no columns, so it is never null but holds no data until
	/// filled.
	/// </summary>
	private System.Data.DataTable ResultTable = new System.Data.DataTable();
	/// <summary>
	/// GridModel has to exist before the constructor builds drillDownHelper and formats
	/// amountColumn; the field initializer ensures that, since C# runs initializers before the
	/// constructor body.
	/// </summary>
	private ReportGridModel GridModel = new ReportGridModel();
	/// <summary>
	/// Each of these lists is created empty with the form, so code can add to it without a null
	/// check; ArrayList stores untyped objects, so readers must cast what they take out.
	/// </summary>
	private System.Collections.ArrayList PendingRowsList = new System.Collections.ArrayList();
	private System.Collections.ArrayList SelectionList = new System.Collections.ArrayList();
	private System.Collections.ArrayList FilterList = new System.Collections.ArrayList();
	private System.Collections.ArrayList ColumnList = new System.Collections.ArrayList();
	private System.Collections.ArrayList SummaryList = new System.Collections.ArrayList();
	private System.Collections.ArrayList GroupList = new System.Collections.ArrayList();
	private System.Collections.ArrayList TotalList = new System.Collections.ArrayList();
	private System.Collections.ArrayList LayoutList = new System.Collections.ArrayList();
	private System.Collections.ArrayList ChartList = new System.Collections.ArrayList();
	private System.Collections.ArrayList PivotList = new System.Collections.ArrayList();
	private System.Collections.ArrayList ReportList = new System.Collections.ArrayList();
	/// <summary>
	/// Typed as AmountFormatter and released by Dispose, so any other holder of this object would
	/// be left with a disposed instance once the form is disposed.
	/// </summary>
	private AmountFormatter ReportState = new AmountFormatter();
	/// <summary>
	/// Nine streams, each created empty with the form and each disposed one by one in Dispose; a
	/// stream field added here needs its own Dispose line there too.
	/// </summary>
	private System.IO.MemoryStream ExportStream1 = new System.IO.MemoryStream();
	private System.IO.MemoryStream ExportStream2 = new System.IO.MemoryStream();
	private System.IO.MemoryStream ExportStream3 = new System.IO.MemoryStream();
	private System.IO.MemoryStream ExportStream4 = new System.IO.MemoryStream();
	private System.IO.MemoryStream ExportStream5 = new System.IO.MemoryStream();
	private System.IO.MemoryStream ExportStream6 = new System.IO.MemoryStream();
	private System.IO.MemoryStream ExportStream7 = new System.IO.MemoryStream();
	private System.IO.MemoryStream ExportStream8 = new System.IO.MemoryStream();
	private System.IO.MemoryStream ExportStream9 = new System.IO.MemoryStream();
	/// <summary>
	/// Starts null; Dispose releases it only if something has assigned a container by then.
	/// </summary>
	private System.ComponentModel.Container Components = null;
	#region AfterPhase1


	/// <summary>
	/// Order matters: almost every later step dereferences control fields that have no
	/// initializers, so InitializeComponent must come first, and the composed summary format must
	/// be set before the lines that copy it.
	/// </summary>
	public BalanceReportForm()
	{
		 this.InitializeComponent();

		// Only when MainForm.UseCache is true do both the form and SettingsTabs switch to
		// right-to-left layout; SettingsTabs has no initializer, so this depends on
		// InitializeComponent having run.
		if (MainForm.UseCache) {this.RightToLeftLayout = true; this.SettingsTabs.RightToLeftLayout = true;}		
		// The ToolTip is built with its parameterless constructor, so it is not part of Components
		// and is not released through that container in Dispose.
		this.HintToolTip = new System.Windows.Forms.ToolTip();
		this.ApplyLocalizedCaptions();
		this.BackColor = MainForm.ControlDarkColor;
		// The size is read here, after the layout switch and captions, so these values describe
		// the form as set up, not as the user later leaves it.
		this.OriginalWidth = this.Width;
		this.OriginalHeight = this.Height;
		// GridModel is passed in rather than created by the popup, so the popup and the form's
		// amountColumn formatting below work on the same model object.
		this.drillDownHelper = new Popup(this.GridModel);
		this.drillDownHelper.Resizable = true;
		// ContextHelp has no initializer, so it must already be set by this point; its
		// HelpNamespace names MainForm.HelpNamespaceFile as the help file used for this form.
		this.ContextHelp.HelpNamespace = MainForm.HelpNamespaceFile;

		((DevExpress.XtraPivotGrid.Data.PivotGridOptionsChartDataSourceBase)(this.PivotGrid.OptionsChartDataSource)).ProvideDataByColumns = this.ProvideByColumnsCheck.Checked;
		// One check box drives three chart-data options: checked gives data by columns with column
		// grand totals and no row grand totals, and unchecked gives data by rows with only row
		// grand totals. SelectionOnly limits the chart to the pivot cells the user selects. The
		// field visibility lines that follow likewise copy each check box's state once, here.
		this.PivotGrid.OptionsChartDataSource.SelectionOnly = true;
		((DevExpress.XtraPivotGrid.Data.PivotGridOptionsChartDataSourceBase)(this.PivotGrid.OptionsChartDataSource)).ProvideColumnGrandTotals = this.ProvideByColumnsCheck.Checked;
		((DevExpress.XtraPivotGrid.Data.PivotGridOptionsChartDataSourceBase)(this.PivotGrid.OptionsChartDataSource)).ProvideRowGrandTotals = !this.ProvideByColumnsCheck.Checked;

		((DevExpress.XtraPivotGrid.PivotGridFieldBase)(this.PivotFieldC)).Visible = this.ShowFieldCCheck.Checked;
		((DevExpress.XtraPivotGrid.PivotGridFieldBase)(this.PivotFieldD)).Visible = this.ShowFieldDCheck.Checked;
		((DevExpress.XtraPivotGrid.PivotGridFieldBase)(this.PivotFieldE)).Visible = this.ShowFieldECheck.Checked;
		// The nine view types listed here are kept out of ChartTypeCombo; every other value of the
		// ViewType enum is offered.
		DevExpress.XtraCharts.ViewType[] excludedTypes = new DevExpress.XtraCharts.ViewType[] { DevExpress.XtraCharts.ViewType.PolarArea,
		DevExpress.XtraCharts.ViewType.PolarLine,
		DevExpress.XtraCharts.ViewType.SideBySideGantt,
		DevExpress.XtraCharts.ViewType.SideBySideRangeBar,
		DevExpress.XtraCharts.ViewType.RangeBar,
		DevExpress.XtraCharts.ViewType.Gantt,
		DevExpress.XtraCharts.ViewType.PolarPoint,
		DevExpress.XtraCharts.ViewType.Stock,
		DevExpress.XtraCharts.ViewType.CandleStick };
		// Enum.GetValues returns the defined values sorted by their underlying numbers, so the
		// combo lists the chart types in that order, minus the excluded ones.
		foreach (DevExpress.XtraCharts.ViewType viewType in System.Enum.GetValues(typeof(DevExpress.XtraCharts.ViewType))) 
		{
			// IndexOf returns -1 for a value absent from excludedTypes, and only those values are
			// added; for example, Line gives -1 and is added, while Gantt gives its array position
			// and is skipped.
			if (System.Array.IndexOf(excludedTypes, viewType) < 0) {this.ChartTypeCombo.Properties.Items.Add(viewType);}
		}
		// Line is not in excludedTypes, so it is among the items just added; if Line were ever
		// excluded, this default would have to change with it.
		this.ChartTypeCombo.SelectedItem = DevExpress.XtraCharts.ViewType.Line;
		// With the pivot grid as data source, the chart draws from the pivot grid's chart data,
		// which the options set above shape.
		ChartControl.DataSource = this.PivotGrid;
		// The series, argument and value member names all come from StringTable, and each has to
		// match a column the pivot grid offers to the chart or that binding finds no data.
		ChartControl.SeriesDataMember = StringTable.Lookup(802100);
		ChartControl.SeriesTemplate.ArgumentDataMember = StringTable.Lookup(802109);
		ChartControl.SeriesTemplate.ValueDataMembers.AddRange(new string[] {StringTable.Lookup(802055)});
		// These columns share the MainForm.DateTimeDisplayFormat display format. Only the columns that also get the
		// summary format below show it in their totals.
		this.MainColumn002.DisplayFormat.FormatString = MainForm.DateTimeDisplayFormat;
		this.MainColumn006.DisplayFormat.FormatString = MainForm.DateTimeDisplayFormat;
		this.MainColumn017.DisplayFormat.FormatString = MainForm.DateTimeDisplayFormat;
		this.MainColumn013.DisplayFormat.FormatString = MainForm.DateTimeDisplayFormat;
		this.MainColumn012.DisplayFormat.FormatString = MainForm.DateTimeDisplayFormat;
		this.ReadColumn003.DisplayFormat.FormatString = MainForm.DateTimeDisplayFormat;
		this.ReadColumn010.DisplayFormat.FormatString = MainForm.DateTimeDisplayFormat;
		this.ReadColumn011.DisplayFormat.FormatString = MainForm.DateTimeDisplayFormat;
		this.ReadColumn025.DisplayFormat.FormatString = MainForm.DateTimeDisplayFormat;
		this.ReadColumn032.DisplayFormat.FormatString = MainForm.DateTimeDisplayFormat;
		this.ReadColumn061.DisplayFormat.FormatString = MainForm.DateTimeDisplayFormat;
		this.ReadColumn065.DisplayFormat.FormatString = MainForm.DateTimeDisplayFormat;
		this.ReadColumn071.DisplayFormat.FormatString = MainForm.DateTimeDisplayFormat;
		this.ReadColumn080.DisplayFormat.FormatString = MainForm.DateTimeDisplayFormat;
		this.ReadColumn084.DisplayFormat.FormatString = MainForm.DateTimeDisplayFormat;
		// These columns use MainForm.ekjj instead of DateTimeDisplayFormat. Moving a column between the two lists
		// changes only its cell format, not its summary text.
		this.ReadColumn062.DisplayFormat.FormatString = MainForm.ekjj;
		this.ReadColumn063.DisplayFormat.FormatString = MainForm.ekjj;
		this.ReadColumn081.DisplayFormat.FormatString = MainForm.ekjj;
		// The Reports grid columns follow the same split: four take DateTimeDisplayFormat and two
		// take MainForm.ekjj.
		this.ReportsColumn007.DisplayFormat.FormatString = MainForm.DateTimeDisplayFormat;
		this.ReportsColumn008.DisplayFormat.FormatString = MainForm.DateTimeDisplayFormat;
		this.ReportsColumn013.DisplayFormat.FormatString = MainForm.DateTimeDisplayFormat;
		this.ReportsColumn014.DisplayFormat.FormatString = MainForm.DateTimeDisplayFormat;
		this.ReportsColumn009.DisplayFormat.FormatString = MainForm.ekjj;
		this.ReportsColumn015.DisplayFormat.FormatString = MainForm.ekjj;

		// This string wraps MainForm.DateTimeDisplayFormat between two looked-up pieces. Most total and
		// group-summary formats below copy it. A string is copied by value, so this line must run
		// before the copies; a later change here would not reach them.
		this.MainColumn002.SummaryItem.DisplayFormat = StringTable.Lookup(802060) + MainForm.DateTimeDisplayFormat + StringTable.Lookup(802064);
		// Every summary line from here to the GridModel lines copies the string set just above, so
		// with pieces P and S around format F, each copy equals P + F + S.
		this.MainColumn006.SummaryItem.DisplayFormat = this.MainColumn002.SummaryItem.DisplayFormat;
		// GroupSummary is indexed by position, so items 0 and 4 here, and 0, 4 and 5 on
		// SummaryGridViewB, must already exist in each view's collection when this runs;
		// reordering those items moves the format onto other summaries.
		this.MainGridView.GroupSummary[0].DisplayFormat = this.MainColumn002.SummaryItem.DisplayFormat;
		this.MainGridView.GroupSummary[4].DisplayFormat = this.MainColumn002.SummaryItem.DisplayFormat;
		this.ReadColumn003.SummaryItem.DisplayFormat = this.MainColumn002.SummaryItem.DisplayFormat;
		this.ReadColumn010.SummaryItem.DisplayFormat = this.MainColumn002.SummaryItem.DisplayFormat;
		this.ReadColumn011.SummaryItem.DisplayFormat = this.MainColumn002.SummaryItem.DisplayFormat;
		this.SummaryGridViewB.GroupSummary[0].DisplayFormat = this.MainColumn002.SummaryItem.DisplayFormat;
		this.SummaryGridViewB.GroupSummary[4].DisplayFormat = this.MainColumn002.SummaryItem.DisplayFormat;
		this.SummaryGridViewB.GroupSummary[5].DisplayFormat = this.MainColumn002.SummaryItem.DisplayFormat;
		this.ReadColumn025.SummaryItem.DisplayFormat = this.MainColumn002.SummaryItem.DisplayFormat;
		this.ReadColumn032.SummaryItem.DisplayFormat = this.MainColumn002.SummaryItem.DisplayFormat;
		this.TotalGridViewB.GroupSummary[0].DisplayFormat = this.MainColumn002.SummaryItem.DisplayFormat;
		this.TotalGridViewB.GroupSummary[4].DisplayFormat = this.MainColumn002.SummaryItem.DisplayFormat;
		this.ReadColumn071.SummaryItem.DisplayFormat = this.MainColumn002.SummaryItem.DisplayFormat;
		this.ReadColumn080.SummaryItem.DisplayFormat = this.MainColumn002.SummaryItem.DisplayFormat;
		this.ReadColumn084.SummaryItem.DisplayFormat = this.MainColumn002.SummaryItem.DisplayFormat;
		this.GroupGridView.GroupSummary[0].DisplayFormat = this.MainColumn002.SummaryItem.DisplayFormat;
		// ReportsGridView gets the shared format on its first two group summaries, items 0 and 1.
		this.ReportsGridView.GroupSummary[0].DisplayFormat = this.MainColumn002.SummaryItem.DisplayFormat;
		this.ReportsGridView.GroupSummary[1].DisplayFormat = this.MainColumn002.SummaryItem.DisplayFormat;
		// GridModel.amountColumn gets the same formats but builds its summary text separately instead of
		// copying it. A change to the summary format above has to be made here as well to stay in
		// step.
		this.GridModel.amountColumn.DisplayFormat.FormatString = MainForm.DateTimeDisplayFormat;
		// Built by the same concatenation as the MainColumn002 summary line, so the two strings
		// are equal as long as the lookups and MainForm.DateTimeDisplayFormat return the same
		// values on both calls.
		this.GridModel.amountColumn.SummaryItem.DisplayFormat = StringTable.Lookup(802060) + MainForm.DateTimeDisplayFormat + StringTable.Lookup(802064);
	}

	#endregion
		
	#region CleanUp any resources being used.
	/// <summary>
	/// Hide and detaching from the parent touch the window, so they run only when disposing is true,
	/// never from the finalizer.
	/// </summary>
	protected override void Dispose (bool disposing)
	{
		// The streams, formatter and container below are released only on this path; with
		// disposing false, only base.Dispose runs.
		if (disposing)
		{
		 // The form is hidden first, then detached from its parent, before any of its members are
		 // released.
		 this.Hide();
		 this.Parent = null;
		 // Each stream is disposed separately, in declaration order; none depends on another, so
		 // the order among them carries no rule.
		 this.ExportStream1.Dispose();
		 this.ExportStream2.Dispose();
		 this.ExportStream3.Dispose();
		 this.ExportStream4.Dispose();
		 this.ExportStream5.Dispose();
		 this.ExportStream6.Dispose();
		 this.ExportStream7.Dispose();
		 this.ExportStream8.Dispose();
		 this.ExportStream9.Dispose();
		 // ReportState is disposed with the form, so no code should use it after Dispose has run.
		 this.ReportState.Dispose();
		 // The null check skips this call when nothing has assigned a container to Components,
		 // which starts null.
		 if(this.Components != null) {this.Components.Dispose();}
		}
		// Runs on both paths and last, so BaseForm's own cleanup happens after this form has
		// released its members.
		base.Dispose (disposing);
	}
	#endregion
}
