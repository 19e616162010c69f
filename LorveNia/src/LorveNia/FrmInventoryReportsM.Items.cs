/*
 * Builds FrmInventoryReportsM's controls in code and joins them to its data. InitializeComponent
 * creates the controls, lays out the two tabs, makes DataViews over the form's datasets, registers
 * all fifteen grid views with the one report grid and hooks the form's events. The constructor
 * then applies the skin colour, records the size and loads the labels. BindparentGrid fills a
 * lookup list from one SQL query over the main connection, and the three one-line methods hand
 * straight on to their named steps.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraTab;

namespace LorveNia
{
	// The constructor, the controls of FrmInventoryReportsM and helper steps. Layout is plain: a tab with the filter
	// panel over the report grid, a tab with the pivot grid over its chart.
	public partial class FrmInventoryReportsM
	{
		/// <summary>The pivot grid's drill-down popup: the rows behind a cell.</summary>
		private class PivotPopup : UserControl
		{
			internal GridControl dataGridOrderHis = new GridControl();
			internal GridView gvOrderHis = new GridView();
			internal GridColumn exg = new GridColumn();
			public PivotPopup()
			{
				gvOrderHis.Columns.Add(exg);
				// The popup shows only PopupRefNo, so whatever it is given must carry a column of
				// that name.
				exg.FieldName = "PopupRefNo";
				exg.Visible = true;
				dataGridOrderHis.MainView = gvOrderHis;
				dataGridOrderHis.Dock = DockStyle.Fill;
				Controls.Add(dataGridOrderHis);
				Size = new Size(400, 200);
			}
		}

		/// <summary>The invoice grid that FrmInventoryReportsM.cs sets up.</summary>
		private class InvoicesControl : UserControl
		{
			internal GridControl GridControl1 = new GridControl();
			internal GridView GridView1 = new GridView();
			internal GridColumn gridColumn20 = new GridColumn(), gridColumn77 = new GridColumn(), colSoNo = new GridColumn(),
				colSORowNo = new GridColumn(), colCustomerID = new GridColumn();
			public InvoicesControl()
			{
				GridView1.Columns.AddRange(new GridColumn[] { colSoNo, colSORowNo, colCustomerID, gridColumn20, gridColumn77 });
				foreach (GridColumn c in GridView1.Columns)
					c.Visible = true;
				GridControl1.MainView = GridView1;
				GridControl1.Dock = DockStyle.Fill;
				Controls.Add(GridControl1);
			}
		}

		public FrmInventoryReportsM()
		{
			InitializeComponent();
			// The skin colour, set after InitializeComponent wired BackColorChanged: that first change arms ToolBarClicked,
			// which acts on every second change, so FrmMain's first toolbar command runs.
			this.BackColor = FrmMain.pcSkillColor;
			// The designed size, against which ResizeControls and SaveFormState scale.
			this.intFormWidth = this.Width;
			this.intFormHeight = this.Height;
			LoadLabel();
		}

		private void InitializeComponent()
		{
			this.afze = new XtraTabControl();
			this.xtraTabPage1 = new XtraTabPage();
			this.xtraTabPage2 = new XtraTabPage();
			this.splitContainerControl3 = new SplitContainerControl();
			this.aftv = this.splitContainerControl3;
			this.afuc = new Panel();
			this.label7 = new Label();
			this.dateEdit1 = new DateTimePicker();
			this.dateEdit2 = new DateTimePicker();
			this.cbxReport = new ComboBox();
			this.checkBox1 = new CheckBox();
			this.afvx = new Button();
			this.GroupBox1 = new GroupBox();
			this.GroupBox2 = new GroupBox();
			this.GroupBox3 = new GroupBox();
			this.GroupBox4 = new GroupBox();
			this.label53 = new Label();
			this.label29 = new Label();
			this.lblSortDESC = new Label();
			this.afud = new GridControl();
			this.ucInvoices = new InvoicesControl();
			this.pivotGridControl1 = new PivotGridControl();
			this.afzm = new DevExpress.XtraCharts.ChartControl();
			this.afzo = new CheckEdit();
			this.afzp = new CheckEdit();
			this.afzq = new CheckEdit();
			this.afzr = new CheckEdit();
			this.afzs = new ComboBox();
			this.afsx = new PivotPopup();
			this.afsy = new Popup(this.afsx);

			this.afvd = new DataView(this.aftt.InventoryR);
			this.afvh = new DataView(this.aftt.RequisitionR);
			this.afvm = new DataView(this.aftt.FinishedGoods);
			this.afvr = new DataView(this.afvq.PurchaseDetail);
			this.afvs = new DataView(this.afvq.SalesDetail);
			this.afzy = new DataView(this.afvq.InventroyCard);
			this.afve = new DataView(this.ardsInvoices1.MiscTable);
			this.afzu = new DataView(this.afzt.InventoryPivot);
			this.afzu.AllowNew = false;

			this.afze.Dock = DockStyle.Fill;
			this.afze.TabPages.AddRange(new XtraTabPage[] { this.xtraTabPage1, this.xtraTabPage2 });
			this.afze.SelectedPageChanged += new TabPageChangedEventHandler(this.tabControlMain_SelectedPageChanged);
			this.xtraTabPage1.Controls.Add(this.splitContainerControl3);
			this.splitContainerControl3.Dock = DockStyle.Fill;
			this.splitContainerControl3.Horizontal = false;
			this.splitContainerControl3.Panel1.Controls.Add(this.afuc);
			this.splitContainerControl3.Panel2.Controls.Add(this.afud);
			this.splitContainerControl3.Panel2.Controls.Add(this.ucInvoices);
			this.splitContainerControl3.SplitterPosition = 150;

			this.afuc.Dock = DockStyle.Fill;
			this.afuc.Controls.AddRange(new Control[] { this.label7, this.dateEdit1, this.dateEdit2, this.cbxReport, this.checkBox1, this.afvx,
				this.GroupBox1, this.GroupBox2, this.GroupBox3, this.GroupBox4 });
			this.label7.Location = new Point(12, 12);
			this.label7.Size = new Size(60, 21);
			this.dateEdit1.Location = new Point(78, 12);
			this.dateEdit1.Size = new Size(120, 21);
			this.dateEdit2.Location = new Point(204, 12);
			this.dateEdit2.Size = new Size(120, 21);
			this.cbxReport.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbxReport.Location = new Point(330, 12);
			this.cbxReport.Size = new Size(240, 21);
			this.cbxReport.SelectedIndexChanged += new EventHandler(this.ReportTypeChanged);
			this.checkBox1.Location = new Point(576, 12);
			this.checkBox1.Size = new Size(120, 21);
			this.checkBox1.Visible = false;
			this.afvx.Location = new Point(702, 11);
			this.afvx.Size = new Size(30, 23);
			this.afvx.Click += new EventHandler(this.RefreshClicked);
			this.GroupBox1.SetBounds(12, 42, 180, 100);
			this.GroupBox2.SetBounds(198, 42, 180, 100);
			this.GroupBox3.SetBounds(384, 42, 180, 100);
			this.GroupBox4.SetBounds(570, 42, 180, 100);
			this.GroupBox2.Controls.AddRange(new Control[] { this.label29, this.lblSortDESC });
			this.label29.SetBounds(8, 20, 160, 21);
			this.lblSortDESC.SetBounds(8, 46, 160, 21);
			this.GroupBox3.Controls.Add(this.label53);
			this.label53.SetBounds(8, 20, 160, 21);

			this.afud.Dock = DockStyle.Fill;
			this.afud.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.afue, this.afug, this.afvf, this.afvg, this.afvi, this.afzz,
				this.GridView2, this.GridView3, this.GridView4, this.GridView5, this.GridView8, this.GridView9, this.GridView10, this.GridView11, this.GridView14 });
			foreach (GridView view in new GridView[] { this.afue, this.afug, this.afvf, this.afvg, this.afvi, this.afzz,
				this.GridView2, this.GridView3, this.GridView4, this.GridView5, this.GridView8, this.GridView9, this.GridView10, this.GridView11, this.GridView14 })
			{
				view.GridControl = this.afud;
				view.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView_PopupMenuShowing);
			}
			this.GridView2.Name = "GridView2";
			this.GridView3.Name = "GridView3";
			this.GridView4.Name = "GridView4";
			this.GridView5.Name = "GridView5";
			this.GridView8.Name = "GridView8";
			this.GridView9.Name = "GridView9";
			this.GridView10.Name = "GridView10";
			this.GridView11.Name = "GridView11";
			this.GridView14.Name = "GridView14";
			this.afvf.Columns.Add(this.afwb);
			this.afvg.Columns.Add(this.afwx);
			this.ucInvoices.Dock = DockStyle.Bottom;
			this.ucInvoices.Height = 150;

			this.xtraTabPage2.Controls.Add(this.pivotGridControl1);
			this.xtraTabPage2.Controls.Add(this.afzm);
			this.xtraTabPage2.Controls.AddRange(new Control[] { this.afzq, this.afzp, this.afzo, this.afzr, this.afzs });
			this.afzq.SetBounds(12, 8, 120, 21);
			this.afzp.SetBounds(138, 8, 120, 21);
			this.afzo.SetBounds(264, 8, 120, 21);
			this.afzr.SetBounds(390, 8, 120, 21);
			this.afzs.SetBounds(516, 8, 160, 21);
			this.afzq.Checked = this.afzp.Checked = this.afzo.Checked = true;
			this.afzq.CheckedChanged += new EventHandler(this.checkEditCategory_CheckedChanged);
			this.afzp.CheckedChanged += new EventHandler(this.checkEditSupplier_CheckedChanged);
			this.afzo.CheckedChanged += new EventHandler(this.checkEditProduct_CheckedChanged);
			this.afzr.CheckedChanged += new EventHandler(this.ChartDataByColumnsChanged);
			this.afzs.DropDownStyle = ComboBoxStyle.DropDownList;
			this.afzs.Items.AddRange(new object[] { DevExpress.XtraCharts.ViewType.Bar, DevExpress.XtraCharts.ViewType.Line, DevExpress.XtraCharts.ViewType.Pie });
			this.afzs.SelectedIndexChanged += new EventHandler(this.ChartTypeChanged);
			this.pivotGridControl1.Name = "pivotGridControl1";
			this.pivotGridControl1.SetBounds(0, 36, 800, 300);
			this.pivotGridControl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
			this.afzj.Area = this.afzk.Area = this.afzl.Area = PivotArea.RowArea;
			this.pivotGridControl1.Fields.AddRange(new PivotGridField[] { this.afzj, this.afzk, this.afzl, this.pivotGridField11, this.pivotGridField12 });
			this.pivotGridControl1.CellDoubleClick += new PivotCellEventHandler(this.pivotGridControlInventort_CellDoubleClick);
			this.afzm.Dock = DockStyle.Bottom;
			this.afzm.Height = 200;
			this.afzm.DataSource = this.pivotGridControl1;

			this.Controls.Add(this.afze);
			this.ClientSize = new Size(820, 560);
			// The designed colour, set before BackColorChanged is wired, so the skin colour is always a change.
			this.BackColor = SystemColors.ControlLightLight;
			this.Load += new EventHandler(this.FrmArappMinvoice_Load);
			this.Activated += new EventHandler(this.FrmArappMinvoice_RefreshBindingContext);
			this.BackColorChanged += new EventHandler(this.ToolBarClicked);
			this.Closing += new CancelEventHandler(this.FrmInventoryReportsM_Closing);
		}

		/// <summary>Fills a lookup list with the code and description of each row the SQL returns.</summary>
		private void BindparentGrid(string sql, ArrayList list)
		{
			// Opens the shared connection only when it is closed, but always closes it at the end,
			// so a caller that had it open finds it closed. Any exception is caught and dropped,
			// which leaves the rows added before it in the list. Columns 0 and 1 become the code
			// and the description, both trimmed.
			if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
				FrmMain.ConnectionDb.Open();
			this.dbCommand.CommandText = sql;
			try
			{
				using (DbDataReader reader = this.dbCommand.ExecuteReader())
					while (reader.Read())
						list.Add(new MiscTable(reader[0].ToString().Trim(), reader[1].ToString().Trim()));
			}
			catch { }
			FrmMain.ConnectionDb.Close();
		}

		/// <summary>
		/// Not wired by InitializeComponent; it only hands on to ResizeControls.
		/// </summary>
		private void FrmArappMinvoice_SizeChanged(object sender, EventArgs e) { ResizeControls(sender, e); }
		private void funcGetInventoryDatafromMySql(int reportIndex) { LoadReport(reportIndex); }
		private void funcGetInventoryDatafromSqlLite(int reportIndex) { LoadReportAlternate(reportIndex); }
	}
}
