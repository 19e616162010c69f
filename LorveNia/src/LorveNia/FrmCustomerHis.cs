/*
 * Shows the sales (FormNo 1) or purchase (any other FormNo) transactions whose invoice date falls
 * between two picked dates, as a pivot of header totals with a chart and as a detail grid on a
 * second tab. The constructor and Load set up captions, formats, lookups and the ODBC commands,
 * and the refresh button runs Search, which reloads the typed tables and rebinds the pivot. The
 * chart reads its data from the pivot's selected cells. Double-clicking a pivot cell copies that
 * cell's drill-down rows into reportViewRprt and shows them in a popup, and double-clicking a
 * popup row jumps to the matching code in the detail grid. Grid layouts are kept in the registry
 * between sessions and in memory streams for the Restore Layout menu item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Odbc;
using System.IO;

using DevExpress.XtraCharts;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraGrid.Menu;

namespace LorveNia
{
    public partial class FrmCustomerHis : MDIForm
    {
        /// <summary>
        /// Progress window shown while the constructor and Load run; Load disposes it when setup
        /// ends.
        /// </summary>
        private FrmSplash frmSplash;
        /// <summary>
        /// Shared by each query in Search; it is reassigned and closed after each table load.
        /// </summary>
        private OdbcDataReader myDataReader;
        /// <summary>
        /// Reads header rows into dsInventory1.Sales: the Sales table when FormNo is 1, otherwise
        /// the Purchase table.
        /// </summary>
        private OdbcCommand salesOdbcCommand = new OdbcCommand();
        /// <summary>
        /// Header-detail join used only when FormNo is 1; it fills dsInventoryR1.SalesDetail.
        /// </summary>
        private OdbcCommand invOdbcCommand = new OdbcCommand();
        /// <summary>
        /// Header-detail join used only when FormNo is not 1; it fills
        /// dsInventoryR1.PurchaseDetail.
        /// </summary>
        private OdbcCommand purchOdbcCommand = new OdbcCommand();
        private ToolTip ttKontak;
        /// <summary>
        /// Grid shown inside popupControl; DetailLedgerCU fills its data, and a double-click on it
        /// calls GoTo.
        /// </summary>
        private PopupDataGridCU popupFilter = new PopupDataGridCU();
        private Popup popupControl;
        private GeneralPurpose gPurpose = new GeneralPurpose();
        /// <summary>
        /// Form size captured in the constructor; it is passed to the gPurpose size save, restore
        /// and rescale calls.
        /// </summary>
        private int FormSizeX;
        private int FormSizeY;
        /// <summary>
        /// Copied from FrmMain.piFormNo when the form is built. A value of 1 selects the sales
        /// queries, captions, detail view and menu refresh; any other value selects the purchase
        /// ones.
        /// </summary>
        private int FormNo;
        /// <summary>
        /// Toggle for BackColorChanged, so that only every second color change runs a toolbar
        /// command.
        /// </summary>
        private bool mouseForm;
        private LorveNiaEnum.RefreshToolbarText RefreshBar;
        /// <summary>
        /// Form color recorded at the end of Load; BackColorChanged puts it back after each toolbar
        /// command.
        /// </summary>
        private Color FormColor;
        /// <summary>
        /// Location and item lists filled in Load; they are the data sources of the two lookup
        /// editors that show names for codes in the detail grids.
        /// </summary>
        private ArrayList arrayLoca = new ArrayList();
        private ArrayList arrayItem = new ArrayList();
        /// <summary>
        /// Snapshots of the designer layouts of gridViewNoDetail and gridView1, taken before any
        /// registry layout is applied. OnRestore reads them, and the designer Dispose releases
        /// them.
        /// </summary>
        private MemoryStream memoryStreamGrid1 = new MemoryStream();
        private MemoryStream memoryStreamGrid2 = new MemoryStream();

        /// <summary>
        /// The splash is shown and pumped with DoEvents before InitializeComponent, so it paints
        /// while the controls are built.
        /// </summary>
        public FrmCustomerHis()
        {
            frmSplash = new FrmSplash();
            frmSplash.Show();
            System.Windows.Forms.Application.DoEvents();
            FrmSplash.piProgress = 5;
            frmSplash.Refresh();

            InitializeComponent();

            HelpKeyWord.HelpNamespace = FrmMain.pszHelpFile; 
            ttKontak = new ToolTip();
            // FormNo must be set before SetLanguage, because SetLanguage picks the popup captions
            // by it.
            FormNo = FrmMain.piFormNo;

            SetLanguage();
            this.BackColor = FrmMain.pcSkillColor;
            FormSizeX = this.Width;
            FormSizeY = this.Height;

            popupControl = new Popup(popupFilter);
            popupControl.Resizable = true;

            FrmSplash.piProgress = 10;
            frmSplash.Refresh();

            DevExpress.XtraPivotGrid.Localization.PivotGridLocalizer.Active = new PivotGridLocalizerPCC();
            // The chart options copy the current check-box states, so the pivot and chart start
            // the same way the check-box handlers would leave them.
            this.pivotGridControl1.OptionsChartDataSource.ProvideDataByColumns = checkEditByQty.Checked;
            // With SelectionOnly set, the chart plots only the pivot cells the user has selected.
            this.pivotGridControl1.OptionsChartDataSource.SelectionOnly = true;
            this.pivotGridControl1.OptionsChartDataSource.ProvideColumnGrandTotals = checkEditByQty.Checked;
            this.pivotGridControl1.OptionsChartDataSource.ProvideRowGrandTotals = !checkEditByQty.Checked;
            this.pivotGridFieldColumnArea.Visible = checkEditLocation.Checked;
            this.pivotGridFieldDataArea.Visible = checkEditShowC.Checked;
            this.pivotGridFieldRowArea.Visible = checkEditShowB.Checked;
            // Chart types left out of the report combo; every other ViewType value is added in
            // enum order.
            ViewType[] notVizualized = new ViewType[]{
                    ViewType.PolarArea, ViewType.PolarLine, ViewType.SideBySideGantt, ViewType.SideBySideRangeBar, ViewType.RangeBar,
                    ViewType.Gantt, ViewType.PolarPoint, ViewType.Stock, ViewType.CandleStick
            };
            foreach (ViewType type in Enum.GetValues(typeof(ViewType)))
                if (Array.IndexOf(notVizualized, type) < 0)
                    comboBoxEditReports.Properties.Items.Add(type);
            // Setting the selection raises the SelectedIndexChanged handler wired in
            // InitializeComponent, which switches the series template to Line.
            comboBoxEditReports.SelectedItem = ViewType.Line;
            // The pivot itself is the chart's data source, and the "Series", "Arguments" and
            // "Values" members name the columns that the pivot supplies to charts.
            this.chartControl1.DataSource = this.pivotGridControl1;      
            this.chartControl1.SeriesDataMember = "Series";
            this.chartControl1.SeriesTemplate.ArgumentDataMember = "Arguments";
            this.chartControl1.SeriesTemplate.ValueDataMembers.AddRange(new string[] { "Values" });
            // The integer number format from FrmMain replaces the designer formats on the Debet,
            // Qty and InventoryTotal columns of both views.
            gridColumn3.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            gridColumn10.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            gridColumn11.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            gridColumn25.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            gridColumn32.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            string format = "{0:" + FrmMain.pszNumberF0 + "}";
            gridColumn3.SummaryItem.DisplayFormat = format;
            gridColumn10.SummaryItem.DisplayFormat = format;
            gridColumn11.SummaryItem.DisplayFormat = format;
            // GroupSummary is indexed by position in the designer list, so 0, 4 and 5 are the
            // Debet, Qty and InventoryTotal items here and 0 and 4 are Debet and Qty in gridView1.
            // Reordering those lists in the designer changes which summaries get this format.
            gridViewNoDetail.GroupSummary[0].DisplayFormat = format;
            gridViewNoDetail.GroupSummary[4].DisplayFormat = format;
            gridViewNoDetail.GroupSummary[5].DisplayFormat = format;
            gridColumn25.SummaryItem.DisplayFormat = format;
            gridColumn32.SummaryItem.DisplayFormat = format;
            gridView1.GroupSummary[0].DisplayFormat = format;
            gridView1.GroupSummary[4].DisplayFormat = format;
            // A double-click on a popup row leads through GoTo to Goto, which jumps to the detail
            // tab.
            popupFilter.dataGrid.DoubleClick += new EventHandler(GoTo);
        }

        /// <summary>
        /// Fills the captions from FrmMain.GetWord by numeric id. The four check boxes keep their
        /// designer caption when the lookup returns null or empty, but the other captions are
        /// assigned whatever comes back.
        /// </summary>
        private void SetLanguage()
        {
            DevExpress.XtraTab.XtraTabPage tabPage1 = this.xtraTabPage1;
            string sTab1 = FrmMain.GetWord("78");
            tabPage1.Text = sTab1;
            DevExpress.XtraTab.XtraTabPage tabPage2 = this.xtraTabPage2;
            string sTab2 = FrmMain.GetWord("32273");
            tabPage2.Text = sTab2;
            string sTemp = FrmMain.GetWord("572827");
            if (!string.IsNullOrEmpty(sTemp))
                this.checkEditByQty.Text = sTemp;
            sTemp = FrmMain.GetWord("740148");
            if (!string.IsNullOrEmpty(sTemp))
                this.checkEditLocation.Text = sTemp;
            sTemp = FrmMain.GetWord("740138");
            if (!string.IsNullOrEmpty(sTemp))
                this.checkEditShowC.Text = sTemp;
            sTemp = FrmMain.GetWord("740136");
            if (!string.IsNullOrEmpty(sTemp))
                this.checkEditShowB.Text = sTemp;
            label1.Text = FrmMain.GetWord("4762");
            label2.Text = FrmMain.GetWord("4764");
            pivotGridFieldShortName.Caption = FrmMain.GetWord("32426");
            popupFilter.gridColumn4.Caption = FrmMain.GetWord("305988");
            popupFilter.gridColumn6.Caption = FrmMain.GetWord("71275");
            popupFilter.gridColumn7.Caption = pivotGridFieldShortName.Caption;
            // The popup's first three column captions differ between the sales form (FormNo 1) and
            // the purchase form.
            if (FormNo == 1)
            {
                popupFilter.gridColumn1.Caption = FrmMain.GetWord("35135");
                popupFilter.gridColumn2.Caption = FrmMain.GetWord("35121");
                popupFilter.gridColumn3.Caption = FrmMain.GetWord("32359");
            }
            else
            {
                popupFilter.gridColumn1.Caption = FrmMain.GetWord("97142");
                popupFilter.gridColumn2.Caption = FrmMain.GetWord("553044");
                popupFilter.gridColumn3.Caption = FrmMain.GetWord("492013");
            }
            // These three pivot fields all group InvoiceDate, by year, quarter and month in the
            // designer; the fixed captions set here are not looked up.
            pivotGridFieldColumnArea.Caption = "Date";
            pivotGridFieldDataArea.Caption = "Item";
            pivotGridFieldRowArea.Caption = "Location";
            gridColumn1.Caption = FrmMain.GetWord("32410");
            gridColumn2.Caption = FrmMain.GetWord("31181");
            gridColumn3.Caption = FrmMain.GetWord("31076");
            gridColumn4.Caption = FrmMain.GetWord("31006");
            gridColumn5.Caption = FrmMain.GetWord("30992");
            gridColumn6.Caption = FrmMain.GetWord("32323");
            gridColumn7.Caption = FrmMain.GetWord("31225");
            gridColumn8.Caption = FrmMain.GetWord("97142");
            gridColumn9.Caption = FrmMain.GetWord("553044");
            gridColumn10.Caption = FrmMain.GetWord("31175");
            gridColumn11.Caption = FrmMain.GetWord("621509");
            gridColumn12.Caption = FrmMain.GetWord("31221");
            gridColumn13.Caption = FrmMain.GetWord("740123");
            gridColumn14.Caption = FrmMain.GetWord("31098");
            gridColumn15.Caption = FrmMain.GetWord("531875");
            gridColumn16.Caption = FrmMain.GetWord("740125");
            gridColumn17.Caption = FrmMain.GetWord("96446");
            gridColumn18.Caption = FrmMain.GetWord("35135");
            gridColumn19.Caption = FrmMain.GetWord("96426");
            gridColumn20.Caption = FrmMain.GetWord("576866");
            gridColumn21.Caption = FrmMain.GetWord("31201");
            gridColumn22.Caption = FrmMain.GetWord("31215");
            gridColumn23.Caption = FrmMain.GetWord("32410");
            gridColumn24.Caption = FrmMain.GetWord("31181");
            gridColumn25.Caption = FrmMain.GetWord("31076");
            gridColumn26.Caption = FrmMain.GetWord("31006");
            gridColumn27.Caption = FrmMain.GetWord("30992");
            gridColumn28.Caption = FrmMain.GetWord("32323");
            gridColumn29.Caption = FrmMain.GetWord("31225");
            gridColumn30.Caption = FrmMain.GetWord("605440");
            gridColumn31.Caption = FrmMain.GetWord("605498");
            gridColumn32.Caption = FrmMain.GetWord("31175");
            gridColumn33.Caption = FrmMain.GetWord("47448");
            gridColumn34.Caption = FrmMain.GetWord("32422");
            gridColumn35.Caption = FrmMain.GetWord("31098");
            gridColumn36.Caption = FrmMain.GetWord("531875");
            gridColumn37.Caption = FrmMain.GetWord("531859");
            gridColumn38.Caption = FrmMain.GetWord("531861");
            gridColumn39.Caption = FrmMain.GetWord("35135");
            gridColumn40.Caption = FrmMain.GetWord("605500");
            gridColumn41.Caption = FrmMain.GetWord("48654");
            gridColumn42.Caption = FrmMain.GetWord("31201");
            gridColumn43.Caption = FrmMain.GetWord("605494");
            gridColumn44.Caption = FrmMain.GetWord("31215");
            gridColumn45.Caption = FrmMain.GetWord("32359");
            gridColumn46.Caption = FrmMain.GetWord("31060");            
            // With a changed application font, the current control sizes are stored so that the
            // Shown handler can rescale them later.
            if (FrmMain.pbFontChange)
            {
                gPurpose.ControlsSizeSave(this, FormSizeX, FormSizeY);
            }
        }

        /// <summary>
        /// Runs once, after the constructor: it binds the popup, sets the starting dates and
        /// lookups, builds the ODBC commands, restores saved layouts and closes the splash. No data
        /// is queried here; the grids stay empty until the refresh button runs Search.
        /// </summary>
        private void FrmInventoryHistory_Load(object sender, EventArgs e)
        {
            popupFilter.dataGrid.DataSource = reportViewRprt;
            FrmMain.SetGridViewFont(popupFilter.dataGridView);
            FrmMain.SetPivotGridFont(this.pivotGridControl1);
            FrmMain.SetGridViewFont(this.gridViewNoDetail);
            FrmMain.SetGridViewFont(this.gridView1);
            // The popup grid is shared with other forms, so its columns are rebound here to the
            // reportViewRprt fields that DetailLedgerCU fills, with plain text formatting.
            popupFilter.gridColumn6.FieldName = "CustomerCode";
            popupFilter.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.None;
            popupFilter.gridColumn6.ImageAlignment = StringAlignment.Near;
            popupFilter.gridColumn7.FieldName = "Name";
            popupFilter.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.None;
            popupFilter.gridColumn7.ImageAlignment = StringAlignment.Near;
            popupFilter.gridColumn3.FieldName = "ShortName";
            popupFilter.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.None;
            popupFilter.gridColumn3.ImageAlignment = StringAlignment.Near;
            HelpKeyWord.SetHelpKeyword(this, "Customer_Transaction_History.htm");
            FrmSplash.piProgress = 30;
            frmSplash.Refresh();

            GetPeriodSE getPeriod = new GetPeriodSE();

            // The start picker takes StartDate from the "-30" call, and the end picker takes
            // EndDate from the "30" call.
            getPeriod.Process("-30");
            dateTimePickerFrom.Value = getPeriod.StartDate;
            getPeriod.Process("30");
            dateTimePickerTo.Value = getPeriod.EndDate;
            FrmMain.SetComboBoxData("Location", arrayLoca);
            FrmMain.SetComboBoxData("Item", arrayItem);
            repositoryItemLookupLocation.DataSource = arrayLoca;
            repositoryItemLookupItemCode.DataSource = arrayItem;
            // Must run only once, because each call appends another DateFrom/DateTo pair to all
            // three commands.
            SetOdbcCommands();
            FrmSplash.piProgress = 40;
            frmSplash.Refresh();

            FrmSplash.piProgress = 70;
            frmSplash.Refresh();

            Cursor.Current = Cursors.Default;
            FrmSplash.piProgress = 80;
            frmSplash.Refresh();

            // The color recorded here is the one BackColorChanged restores after each toolbar
            // command.
            FormColor = this.BackColor;
            FrmSplash.piProgress = 90;
            frmSplash.Refresh();

            RefreshBar = LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcel;
            SetToolbar(RefreshBar);
            FrmSplash.piProgress = 100;
            frmSplash.Refresh();

            // Resizing the form re-runs the Shown handler, so the font-based control scaling is
            // applied again at each new size.
            this.SizeChanged += new EventHandler(FrmInventoryHistory_Shown);
            gPurpose.GetFormState(this);
            frmSplash.Dispose();
            // Called with false: it snapshots the designer grid layouts into the memory streams
            // and then applies the layouts saved in the registry.
            this.CheckStateChanged(false);
            // A maximized form may not get a fresh size change, so the rescale is applied
            // directly.
            if (FrmMain.pbIsMaximized)
                this.FrmInventoryHistory_Shown(this, new EventArgs());
            gPurpose.SetSplitterLocation(this.Text, splitContainerControl1, splitContainerControl2);
        }

        private void FrmInventoryHistory_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds the date-range queries for the current FormNo and database kind. A piDatabase of
        /// 1 uses bracketed table names; other values use plain names. Void is compared against
        /// FrmMain.pszFalse, which is joined into the SQL text.
        /// </summary>
        private void SetOdbcCommands()
        {
            salesOdbcCommand.Connection = FrmMain.ConnectionStd;
            purchOdbcCommand.Connection = FrmMain.ConnectionStd;
            invOdbcCommand.Connection = FrmMain.ConnectionStd;
            // Sales mode uses salesOdbcCommand for headers and invOdbcCommand for details.
            // purchOdbcCommand keeps no text in this mode and is never executed.
            if (FormNo == 1)
            {
                if (FrmMain.piDatabase == 1)
                {
                    salesOdbcCommand.CommandText = "SELECT * FROM [Sales] h WHERE h.Void = " + FrmMain.pszFalse
                        + " AND h.InvoiceDate >= ? AND h.InvoiceDate < ?";
                    invOdbcCommand.CommandText = string.Concat(new string[] {
                        "SELECT * FROM [Sales] h INNER JOIN [SalesDetail] d ON h.InvoiceNo = d.InvoiceNo WHERE h.Void = ",
                        FrmMain.pszFalse,
                        " AND d.Void = ",
                        FrmMain.pszFalse,
                        " AND h.InvoiceDate >= ? AND h.InvoiceDate < ?" });
                }
                else
                {
                    salesOdbcCommand.CommandText = "SELECT * FROM Sales h WHERE h.Void = " + FrmMain.pszFalse
                        + " AND h.InvoiceDate >= ? AND h.InvoiceDate < ?";
                    invOdbcCommand.CommandText = string.Concat(new string[] {
                        "SELECT * FROM Sales h INNER JOIN SalesDetail d ON h.InvoiceNo = d.InvoiceNo WHERE h.Void = ",
                        FrmMain.pszFalse,
                        " AND d.Void = ",
                        FrmMain.pszFalse,
                        " AND h.InvoiceDate >= ? AND h.InvoiceDate < ?" });
                }
            }
            else if (FrmMain.piDatabase == 1)
            {
                salesOdbcCommand.CommandText = "SELECT * FROM [Purchase] h WHERE h.InvoiceDate >= ? AND h.InvoiceDate < ?";
                purchOdbcCommand.CommandText = string.Concat(new string[] {
                    "SELECT * FROM [Purchase] h INNER JOIN [PurchaseDetail] d ON h.InvoiceNo = d.InvoiceNo WHERE h.Void = ",
                    FrmMain.pszFalse,
                    " AND d.Void = ",
                    FrmMain.pszFalse,
                    " AND h.InvoiceDate >= ? AND h.InvoiceDate < ?" });
            }
            else
            {
                salesOdbcCommand.CommandText = "SELECT * FROM Purchase h WHERE h.InvoiceDate >= ? AND h.InvoiceDate < ?";
                purchOdbcCommand.CommandText = string.Concat(new string[] {
                    "SELECT * FROM Purchase h INNER JOIN PurchaseDetail d ON h.InvoiceNo = d.InvoiceNo WHERE h.Void = ",
                    FrmMain.pszFalse,
                    " AND d.Void = ",
                    FrmMain.pszFalse,
                    " AND h.InvoiceDate >= ? AND h.InvoiceDate < ?" });
            }
            // ODBC binds "?" markers by position, so DateFrom must be added before DateTo on each
            // command. The names only let Search find the parameters.
            salesOdbcCommand.Parameters.Add("DateFrom", OdbcType.DateTime, 0);
            salesOdbcCommand.Parameters.Add("DateTo", OdbcType.DateTime, 0);
            purchOdbcCommand.Parameters.Add("DateFrom", OdbcType.DateTime, 0);
            purchOdbcCommand.Parameters.Add("DateTo", OdbcType.DateTime, 0);
            invOdbcCommand.Parameters.Add("DateFrom", OdbcType.DateTime, 0);
            invOdbcCommand.Parameters.Add("DateTo", OdbcType.DateTime, 0);
        }

        public void SetToolbar(LorveNiaEnum.RefreshToolbarText refreshBar)
        {
            gPurpose.RefreshColor(this, refreshBar, "");
        }

        /// <summary>
        /// Sets the parent form's BackColor to another color and back, which raises color-change
        /// notifications on the parent and leaves its color as it was.
        /// </summary>
        private void SwapColor()
        {
            Color formColorTemp = this.ParentForm.BackColor;
            this.ParentForm.BackColor = Color.AliceBlue;
            this.ParentForm.BackColor = formColorTemp;
        }

        /// <summary>
        /// Saves form size, splitter positions and grid layouts, tells the main form which menu and
        /// toolbar state to refresh for this FormNo, and then disposes the form.
        /// </summary>
        private void FrmInventoryHistory_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            gPurpose.SaveFormState(this, FormSizeX, FormSizeY);
            gPurpose.SaveGridSize(this.Text + "_Position",
                splitContainerControl1.SplitterPosition, 
                splitContainerControl2.SplitterPosition);
            this.CheckStateChanged(true);
            FrmMain.pbMenu = true;
            if (FormNo == 1)
                FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionARCustomer;
            else
                FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionAPVendor;

            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            SwapColor();
            base.Dispose();
        }

        /// <summary>
        /// With restore true, it saves the pivot and both grid layouts to the registry. With false,
        /// it snapshots the two grid views into memory and loads the registry layouts. Registry
        /// keys are the form text joined to the control name, for example "Customer Transaction
        /// HistorygridView1".
        /// </summary>
        private void CheckStateChanged(bool restore)
        {
            if (restore)
            {
                pivotGridControl1.SaveLayoutToRegistry(this.Text + this.pivotGridControl1.Name);
                gridViewNoDetail.SaveLayoutToRegistry(this.Text + this.gridViewNoDetail.Name);
                gridView1.SaveLayoutToRegistry(this.Text + this.gridView1.Name);
                return;
            }
            // Each stream is rewound before writing so the snapshot starts at position 0, and
            // rewound again after so that OnRestore reads from the start.
            memoryStreamGrid1.Seek(0, System.IO.SeekOrigin.Begin);
            gridViewNoDetail.SaveLayoutToStream(memoryStreamGrid1);
            memoryStreamGrid1.Seek(0, System.IO.SeekOrigin.Begin);
            memoryStreamGrid2.Seek(0, System.IO.SeekOrigin.Begin);
            gridView1.SaveLayoutToStream(memoryStreamGrid2);
            memoryStreamGrid2.Seek(0, System.IO.SeekOrigin.Begin);
            // The snapshots are taken before this restore, so they hold the designer layouts, not
            // the saved user layouts.
            this.pivotGridControl1.RestoreLayoutFromRegistry(this.Text + this.pivotGridControl1.Name);
            this.gridViewNoDetail.RestoreLayoutFromRegistry(this.Text + this.gridViewNoDetail.Name);
            this.gridView1.RestoreLayoutFromRegistry(this.Text + this.gridView1.Name);
        }

        /// <summary>
        /// Attached only to gridView1. It adds a Restore Layout item to the group-panel menu and
        /// ignores every other menu type.
        /// </summary>
        private void GridViewDetail_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (e.MenuType != DevExpress.XtraGrid.Views.Grid.GridMenuType.Group)
                return;
            GridViewGroupPanelMenu gridviewMenu = e.Menu as DevExpress.XtraGrid.Menu.GridViewGroupPanelMenu;
            GridViewGroupPanelMenu groupPanelMenu = gridviewMenu;
            DevExpress.Utils.Menu.DXMenuItem restoreItem = new DevExpress.Utils.Menu.DXMenuItem("Restore Layout", new EventHandler(OnRestore));
            restoreItem.Tag = e.Menu;
            groupPanelMenu.Items.Add(restoreItem);
        }

        /// <summary>
        /// Puts both grid views back to the layouts snapshotted in Load, rewinding each stream
        /// before and after so it can be reused.
        /// </summary>
        private void OnRestore(object sender, EventArgs e)
        {
            memoryStreamGrid1.Seek(0, System.IO.SeekOrigin.Begin);
            this.gridViewNoDetail.RestoreLayoutFromStream(memoryStreamGrid1);
            memoryStreamGrid1.Seek(0, System.IO.SeekOrigin.Begin);
            memoryStreamGrid2.Seek(0, System.IO.SeekOrigin.Begin);
            this.gridView1.RestoreLayoutFromStream(memoryStreamGrid2);
            memoryStreamGrid2.Seek(0, System.IO.SeekOrigin.Begin);
        }

        /// <summary>
        /// Toolbar commands reach this form as color changes. A call with mouseForm false only sets
        /// it and returns. The next call clears it, restores FormColor, and runs the command in
        /// FrmMain.pToolBar.
        /// </summary>
        private void FrmCustomerHis_BackColorChanged(object sender, EventArgs e)
        {
            if (!mouseForm)
            {
                mouseForm = true;
                return;
            }
            mouseForm = false;
            this.BackColor = FormColor;
            switch (FrmMain.pToolBar)
            {
                case LorveNiaEnum.TableMovementText.Print: FooterPrint(true); break;
                case LorveNiaEnum.TableMovementText.Preview: FooterPrint(false); break;
                // Excel export follows the visible tab: the pivot on tab 0, the detail grid on tab
                // 1.
                case LorveNiaEnum.TableMovementText.Excel:
                    if (this.xtraTabControl.SelectedTabPageIndex == 0)
                        FrmMain.ShowExcelPivot(xtraTabPage1.Text, pivotGridControl1, this);
                    else
                        FrmMain.ShowExcel(xtraTabPage2.Text, gridControl, this);
                    break;
            }
        }

        /// <summary>
        /// Prints or previews one component on A4 paper, with a title header. Tab 1 prints the
        /// detail grid. Tab 0 prints the pivot if it has focus, otherwise the chart, scaled to fit.
        /// </summary>
        private void FooterPrint(bool print)
        {
            PrintingSystem ps = new PrintingSystem();
            PrintableComponentLink link = new PrintableComponentLink(ps);
            link.PaperKind = System.Drawing.Printing.PaperKind.A4;
            link.CreateReportHeaderArea += new CreateAreaEventHandler(ReportHeaderArea1_CreateArea);
            if (xtraTabControl.SelectedTabPageIndex == 1)
                link.Component = gridControl;
            else
            {
                if (pivotGridControl1.Focused)
                    link.Component = this.pivotGridControl1;
                else
                {
                    this.chartControl1.OptionsPrint.SizeMode = DevExpress.XtraCharts.Printing.PrintSizeMode.Zoom;
                    link.Component = this.chartControl1;
                }
            }
            // The 30-unit top margin leaves room for the header area drawn by
            // ReportHeaderArea1_CreateArea.
            link.Margins.Top = 30;
            link.CreateDocument();
            if (print)
            {
                // A new PrintDocument holds the default printer settings, so the report goes to
                // the system default printer with no dialog.
                System.Drawing.Printing.PrintDocument p = new System.Drawing.Printing.PrintDocument();

                link.Print(p.PrinterSettings.PrinterName);
            }
            else
                link.ShowPreview();
        }

        /// <summary>
        /// Draws "form text : tab text", centered and bold in the application font at size 20, in a
        /// 50-unit band across the full page width.
        /// </summary>
        private void ReportHeaderArea1_CreateArea(object sender, CreateAreaEventArgs e)
        {
            string caption = this.Text + " : " + this.xtraTabControl.SelectedTabPage.Text;
            e.Graph.StringFormat = new BrickStringFormat(StringAlignment.Center);
            e.Graph.Font = new System.Drawing.Font(FrmMain.pfFont.Name, 20, System.Drawing.FontStyle.Bold);

            float w = e.Graph.ClientPageSize.Width;
            float h = 50;
            float x = 0;
            float y = 0;
            RectangleF r = new RectangleF(x, y, w, h);
            e.Graph.DrawString(caption, Color.Black, r, BorderSide.None);
        }

        /// <summary>
        /// Also called on each size change and from Load. It acts only when the application font
        /// has changed: it rescales the controls from the stored sizes and moves the top splitter
        /// to the bottom of the report combo, 42 + 24 = 66 with designer values.
        /// </summary>
        private void FrmInventoryHistory_Shown(object sender, EventArgs e)
        {
            bool sizeChange = FrmMain.pbFontChange;
            if (sizeChange)
            {
                gPurpose.ControlsSizeGet(this, FormSizeX, FormSizeY);
                gPurpose.SetSplitterLocationS(comboBoxEditReports.Top + comboBoxEditReports.Height, splitContainerControl1);
            }
        }

        /// <summary>
        /// Records in FrmMain.pbIsMaximized whether a system command maximizes or restores this
        /// form, then passes every message on.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            int WM_SYSCOMMAND = 0x112;
            if (m.Msg == WM_SYSCOMMAND)
            {
                // The low four bits of WParam are masked off before the two command codes are
                // compared. Either code resets the flag, and only 0xF030 sets it back to true.
                if (((((int)m.WParam & 0xFFF0) == 0xF120) ||
                        (((int)m.WParam & 0xFFF0) == 0xF030)))
                {
                    FrmMain.pbIsMaximized = false;
                    if (((int)m.WParam & 0xFFF0) == 0xF030)
                        FrmMain.pbIsMaximized = true;
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Reloads the header and detail tables for the picked date range and rebinds the pivot and
        /// detail grid. The pivot is unbound while Sales is cleared and refilled, and bound again
        /// at the end.
        /// </summary>
        private void Search()
        {
            Cursor prevCursor = Cursors.WaitCursor;
            Cursor.Current = prevCursor;
            this.pivotGridControl1.DataSource = null;

            DateTime myDate = dateTimePickerFrom.Value;

            // The time of day is dropped by a round trip through the short date string, so the
            // start bound is midnight of the picked day.
            DateTime tempDate = DateTime.Parse(myDate.ToShortDateString());
            DateTime dateTo = DateTime.Parse(dateTimePickerTo.Value.ToShortDateString());
            // The end bound is midnight after the picked day, and the queries use "<", so the
            // whole last day is included. For example, a "To" value of 15 March 14:30 becomes 16
            // March 00:00, and an invoice at 15 March 23:59 is kept.
            dateTo = dateTo.AddDays(1);
            salesOdbcCommand.Parameters["DateFrom"].Value = tempDate;
            salesOdbcCommand.Parameters["DateTo"].Value = dateTo;
            purchOdbcCommand.Parameters["DateFrom"].Value = tempDate;
            purchOdbcCommand.Parameters["DateTo"].Value = dateTo;
            invOdbcCommand.Parameters["DateFrom"].Value = tempDate;
            invOdbcCommand.Parameters["DateTo"].Value = dateTo;
            // The shared connection is opened only if closed and is closed again after the loads.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            try { dsInventory1.Sales.Clear(); }
            catch { }
            myDataReader = salesOdbcCommand.ExecuteReader();
            try { dsInventory1.Sales.Load(myDataReader); }
            catch { }
            myDataReader.Close();
            // Only the detail query for the current mode runs. Its view and matching grid view
            // become the detail grid's source and main view, as Goto and StatusLabelRecord expect.
            if (FormNo == 1)
            {
                try { dsInventoryR1.SalesDetail.Clear(); }
                catch { }
                myDataReader = invOdbcCommand.ExecuteReader();
                try { dsInventoryR1.SalesDetail.Load(myDataReader); }
                catch { }
                myDataReader.Close();
                this.gridControl.DataSource = salesPurchaseDetail2;
                this.gridControl.MainView = gridView1;
            }
            else
            {
                try { dsInventoryR1.PurchaseDetail.Clear(); }
                catch { }
                myDataReader = purchOdbcCommand.ExecuteReader();
                try { dsInventoryR1.PurchaseDetail.Load(myDataReader); }
                catch { }
                myDataReader.Close();
                this.gridControl.DataSource = purchaseSalesDetail2;
                this.gridControl.MainView = gridViewNoDetail;
            }
            FrmMain.ConnectionStd.Close();
            this.pivotGridControl1.DataSource = salesViewRprt;
            // Focusing the pivot here makes FooterPrint pick the pivot, not the chart, until focus
            // moves elsewhere.
            this.pivotGridControl1.Select();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Runs the query and then updates the record count for the visible tab.
        /// </summary>
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            this.Search();
            StatusLabelRecord();
        }

        /// <summary>
        /// Changes the chart type for all series built from the template. For a 3D diagram it also
        /// turns on mouse rotation, zooming and scrolling.
        /// </summary>
        private void comboBoxEditReports_SelectedIndexChanged(object sender, EventArgs e)
        {
            SeriesBase viewSeries = chartControl1.SeriesTemplate;
            ViewType type = (ViewType)comboBoxEditReports.SelectedItem;
            viewSeries.ChangeView(type);
            Diagram3D diag3D = chartControl1.Diagram as Diagram3D;
            if (diag3D != null)
            {
                Diagram3D dia = ((Diagram3D)chartControl1.Diagram);
                dia.RuntimeRotation = true;
                dia.RuntimeZooming = true;
                dia.RuntimeScrolling = true;
            }
        }

        /// <summary>
        /// Switches the chart between reading pivot data by columns or by rows. Grand totals come
        /// from the column side when checked and from the row side when not.
        /// </summary>
        private void checkEditByQty_CheckedChanged(object sender, EventArgs e)
        {
            // Layout By Column
            PivotGridOptionsChartDataSource dsource = this.pivotGridControl1.OptionsChartDataSource;

            dsource.ProvideDataByColumns = checkEditByQty.Checked;
            this.pivotGridControl1.OptionsChartDataSource.ProvideColumnGrandTotals = checkEditByQty.Checked;
            this.pivotGridControl1.OptionsChartDataSource.ProvideRowGrandTotals = !checkEditByQty.Checked;
        }

        /// <summary>
        /// Shows or hides the year-grouped date field. All three date fields then get fixed area
        /// positions: 0, 1 and 2 when visible, and -1 when hidden. For example, hiding this field
        /// while the other two stay visible gives -1, 1 and 2, without renumbering the others.
        /// </summary>
        private void checkEditL_CheckedChanged(object sender, EventArgs e)
        {
            pivotGridFieldColumnArea.Visible = checkEditLocation.Checked;

            if (pivotGridFieldColumnArea.Visible)
                pivotGridFieldColumnArea.AreaIndex = 0;
            else
                pivotGridFieldColumnArea.AreaIndex = -1;

            if (pivotGridFieldDataArea.Visible)
                pivotGridFieldDataArea.AreaIndex = 1;
            else
                pivotGridFieldDataArea.AreaIndex = -1;

            if (pivotGridFieldRowArea.Visible)
                pivotGridFieldRowArea.AreaIndex = 2;
            else
                pivotGridFieldRowArea.AreaIndex = -1;
        }

        /// <summary>
        /// Shows or hides the quarter-grouped date field, then applies the same fixed 0/1/2 or -1
        /// positions as the other two check-box handlers.
        /// </summary>
        private void checkEditC_CheckedChanged(object sender, EventArgs e)
        {
            pivotGridFieldDataArea.Visible = checkEditShowC.Checked;

            if (pivotGridFieldColumnArea.Visible)
                pivotGridFieldColumnArea.AreaIndex = 0;
            else
                pivotGridFieldColumnArea.AreaIndex = -1;

            if (pivotGridFieldDataArea.Visible)
                pivotGridFieldDataArea.AreaIndex = 1;
            else
                pivotGridFieldDataArea.AreaIndex = -1;

            if (pivotGridFieldRowArea.Visible)
                pivotGridFieldRowArea.AreaIndex = 2;
            else
                pivotGridFieldRowArea.AreaIndex = -1;
        }

        /// <summary>
        /// Shows or hides the month-grouped date field, then applies the same fixed 0/1/2 or -1
        /// positions as the other two check-box handlers.
        /// </summary>
        private void checkEditB_CheckedChanged(object sender, EventArgs e)
        {
            pivotGridFieldRowArea.Visible = checkEditShowB.Checked;

            if (pivotGridFieldColumnArea.Visible)
                pivotGridFieldColumnArea.AreaIndex = 0;
            else
                pivotGridFieldColumnArea.AreaIndex = -1;

            if (pivotGridFieldDataArea.Visible)
                pivotGridFieldDataArea.AreaIndex = 1;
            else
                pivotGridFieldDataArea.AreaIndex = -1;

            if (pivotGridFieldRowArea.Visible)
                pivotGridFieldRowArea.AreaIndex = 2;
            else
                pivotGridFieldRowArea.AreaIndex = -1;
        }

        /// <summary>
        /// The drill-down rows are copied before the popup opens, so the popup shows this cell's
        /// records at the cell's bounds.
        /// </summary>
        private void pivotGridControl1_CellDoubleClick(object sender, PivotCellEventArgs e)
        {
            // Copy Data Row Selected into Grid DetailLedger
            DetailLedgerCU();
            
            popupControl.Show(pivotGridControl1,e.Bounds);
        }

        /// <summary>
        /// Rebuilds reportViewRprt from the focused pivot cell's drill-down rows. The popup grid is
        /// unbound during the rebuild, and AllowNew is turned on only for the copy.
        /// </summary>
        private void DetailLedgerCU()
        {
            PivotDrillDownDataSource pdds = this.pivotGridControl1.Cells.GetFocusedCellInfo().CreateDrillDownDataSource();

            popupFilter.dataGrid.DataSource = null;
            reportViewRprt.AllowNew = true;
            if (reportViewRprt.Count > 0)
                reportViewRprt.Table.Clear();
            int rowIndex = 0;
            int pos = 0;
            // Each drill-down row gets a new row through the binding context, whose Position gives
            // its index in the view. Only the six listed source fields are copied, under the names
            // the popup columns use; for example, Total goes to Credit and Amount goes to
            // ShortName.
            for (pos = 0; pos < pdds.RowCount; pos++)
            {
                this.BindingContext[this.reportViewRprt].AddNew();
                rowIndex = this.BindingContext[this.reportViewRprt].Position;
                System.ComponentModel.PropertyDescriptorCollection props = ((System.ComponentModel.ITypedList)pdds).GetItemProperties(null);

                foreach (System.ComponentModel.PropertyDescriptor prop in props)
                {
                    switch (prop.Name)
                    {
                        case "TransType":
                            reportViewRprt[rowIndex]["ReportType"] = prop.GetValue(pdds[pos]);
                            break;
                        case "InvoiceDate":
                            reportViewRprt[rowIndex]["InvoiceDate"] = prop.GetValue(pdds[pos]);
                            break;
                        case "Total":
                            reportViewRprt[rowIndex]["Credit"] = prop.GetValue(pdds[pos]);
                            break;
                        case "Amount":
                            reportViewRprt[rowIndex]["ShortName"] = prop.GetValue(pdds[pos]);
                            break;
                        case "CustomerCode":
                            reportViewRprt[rowIndex]["CustomerCode"] = prop.GetValue(pdds[pos]);
                            break;
                        case "ShortName":
                            reportViewRprt[rowIndex]["Name"] = prop.GetValue(pdds[pos]);
                            break; 
                    }
                }
                // EndEdit commits the pending new row, so the next AddNew starts a fresh one.
                this.reportViewRprt[rowIndex].EndEdit();
            }
            reportViewRprt.AllowNew = false;
            popupFilter.dataGrid.DataSource = reportViewRprt;
            
        }

        private void GoTo(object sender, EventArgs e)
        {
            Goto();
        }

        /// <summary>
        /// Closes the popup, then selects the detail tab and focuses the first row, starting from
        /// row 0, whose customer code (sales) or vendor code (purchase) equals the key. It sorts
        /// that detail view by the same code first.
        /// </summary>
        private void Goto()
        {
            string key = "";
            // The key is read from the popup column captioned as code. A list that shows no row
            // gives no value, and then the popup only closes.
            object value = popupFilter.dataGridView.GetFocusedRowCellValue(popupFilter.gridColumn1);
            popupControl.Close();
            if (value == null) return;
            key = value.ToString();
            // The detail view and its grid view must match those Search set for the same FormNo,
            // or the column lookup by name finds the wrong view.
            if (FormNo == 1)
            {
                salesPurchaseDetail2.Sort = "CustomerCode";
                xtraTabControl.SelectedTabPageIndex = 1;
                this.gridView1.FocusedRowHandle = this.gridView1.LocateByValue(0, this.gridView1.Columns["CustomerCode"], key);
                return;
            }
            purchaseSalesDetail2.Sort = "VendorCode";
            xtraTabControl.SelectedTabPageIndex = 1;
            this.gridViewNoDetail.FocusedRowHandle = this.gridViewNoDetail.LocateByValue(0, this.gridViewNoDetail.Columns["VendorCode"], key);
        }

        /// <summary>
        /// Fires on any click on the tab control, so the record count in the status bar follows the
        /// visible tab.
        /// </summary>
        private void xtraTabControl_Click(object sender, EventArgs e)
        {
            StatusLabelRecord();
        }

        /// <summary>
        /// Writes the row count of the view shown on the current tab to the main status bar: the
        /// header view on tab 0, the mode's detail view on tab 1. Any other index leaves the label
        /// unchanged.
        /// </summary>
        private void StatusLabelRecord()
        {
            switch (xtraTabControl.SelectedTabPageIndex)
            {
                case 0:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ": " + salesViewRprt.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 1:
                    System.Data.DataView detailView = FormNo == 1 ? salesPurchaseDetail2 : purchaseSalesDetail2;
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ": " + detailView.Count.ToString(FrmMain.pszNumberF);
                    break;
            }
        }

        /// <summary>
        /// Form painting is delegated to the shared gPurpose helper.
        /// </summary>
        private void FrmCustomerHis_Paint(object sender, PaintEventArgs e)
        {
            gPurpose.PaintForm(sender, e);
        }
    }
}
