/*
 * Computes, stores and shows monthly commission figures for the month chosen in dtpStart. On load
 * the form reads one scheme row into dv4 and a per-item rate table into dv2. The Find button runs
 * FindComm, which works in this order: it loads the month's detail rows into dv1, adjusts their
 * amounts and writes them through myCommand3. It then loads summary rows into dv3, prices them
 * with the myCollArray method chosen by the scheme type in iCtype, writes them through myCommand5,
 * and reloads both grids through FindDataSum. Proceed only reloads. Print, preview and Excel
 * requests come from the main toolbar through the BackColorChanged handler. All database steps
 * share FrmMain.ConnectionStd, opening it when it is closed and closing it after each step.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;

namespace LorveNia
{
	public class FrmInventoryComRec : MDIForm
	{
		/// <summary>
		/// Report used for printing; PrintReport replaces it only when the chosen entry in cbbType
		/// changes.
		/// </summary>
		private RepAccount rep = new RepAccount();

		// Common Variable Declare
		private OdbcDataReader Reader;
		/// <summary>
		/// myCommand1 is reused with many command texts, always with the same two date parameters
		/// for the month's start and the next month's start. myCommand2 is used only by
		/// FindDataSum, myCommand3 and myCommand5 only for per-row writes, and myCommand4 loads the
		/// rate table.
		/// </summary>
		private OdbcCommand myCommand1 = new OdbcCommand();
		private OdbcCommand myCommand2 = new OdbcCommand();
		private OdbcCommand myCommand3 = new OdbcCommand();
		private OdbcCommand myCommand4 = new OdbcCommand();
		private OdbcCommand myCommand5 = new OdbcCommand();
		private OdbcCommand myCommand6 = new OdbcCommand();
		/// <summary>
		/// Arms the BackColorChanged handler, so that only every other colour change runs a toolbar
		/// action.
		/// </summary>
		private bool myActivated = false;
		private int FormWidth, FormHeight;
		private int formno;
		/// <summary>
		/// Employee list shared by both lookup editors and by FillDescription.
		/// </summary>
		private ArrayList m_AL1 = new ArrayList();
		/// <summary>
		/// Report choices bound to cbbType; PrintReport parses SelectedValue from it as an integer
		/// report id.
		/// </summary>
		private ArrayList m_AL2 = new ArrayList();
		private LorveNiaEnum.RefreshToolbarText ToolTxt;
		private Color OrigColor;
		private dsCommon myDs;

		GeneralPurpose  myFunc = new GeneralPurpose();
		DataView dv1;
		private System.Windows.Forms.Label label3;
		private bool PrintB;
		/// <summary>
		/// Scheme type read from the first dv4 row at load; it stays null if dv4 is empty.
		/// </summary>
		private string iCtype;
		DataView dv2;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.Button btnFind;
		private dsInventory myDataSet2;
		private System.Windows.Forms.Button btnProceed;
		private System.Windows.Forms.DateTimePicker dtpStart;
		DataView dtv;
		private System.Windows.Forms.ComboBox cbbType;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabReport;
		private System.Windows.Forms.TabPage tabRPSum;
		DataView dv3;
		DataView dv4;
		private DevExpress.XtraGrid.GridControl gridCtrlRep;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewRep;
		private DevExpress.XtraGrid.Columns.GridColumn grdClmEmpNo;
		private DevExpress.XtraGrid.Columns.GridColumn grdClmEmpName;
		private DevExpress.XtraGrid.Columns.GridColumn grdClmTSales;
		private DevExpress.XtraGrid.Columns.GridColumn grdClmFirst;
		private DevExpress.XtraGrid.Columns.GridColumn grdClmment;
		private DevExpress.XtraGrid.Columns.GridColumn grdClmscheme;
		private DevExpress.XtraGrid.Columns.GridColumn grdClmni_comm;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit empRepLkUpEdit;
		private DevExpress.XtraGrid.GridControl gridCtrlReport;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit empLookUpEdit;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewReport;
		private DevExpress.XtraGrid.Columns.GridColumn clmEmpNo;
		private DevExpress.XtraGrid.Columns.GridColumn clmEmpName;
		private DevExpress.XtraGrid.Columns.GridColumn clmTSales;
		private DevExpress.XtraGrid.Columns.GridColumn clmFirst;
		private DevExpress.XtraGrid.Columns.GridColumn clmComment;
		private DevExpress.XtraGrid.Columns.GridColumn clmScheme;
		private DevExpress.XtraGrid.Columns.GridColumn clmNICommission;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Text of the last report built, so that PrintReport rebuilds rep only when the choice
		/// changes.
		/// </summary>
		private string lastReport;
		/// <summary>
		/// In-memory snapshots of each grid view's designer layout, taken before the saved layout
		/// is restored; the clear-sorting menu item reloads them.
		/// </summary>
		System.IO.MemoryStream rd_Layout1 = new MemoryStream();
		System.IO.MemoryStream rd_Layout2 = new MemoryStream();

		public FrmInventoryComRec()
		{
			InitializeComponent();
			helpProvider1.HelpNamespace = FrmMain.pszHelpFile;

			LoadLabel();
			this.BackColor = FrmMain.pcSkillColor; 
			FormWidth = this.Width;
			FormHeight = this.Height;

			clmFirst.DisplayFormat.FormatString = FrmMain.pszNumberF;
			// The same summary format string is shared by the clmFirst footer and by the first
			// group summary of both views, which in each view is the Sum over the quantity-style
			// first column.
			clmFirst.SummaryItem.DisplayFormat = bv.axad(59668) + FrmMain.pszNumberF + bv.axad(59656);
			gridViewReport.GroupSummary[0].DisplayFormat = clmFirst.SummaryItem.DisplayFormat;

			grdClmFirst.DisplayFormat.FormatString = FrmMain.pszNumberF;
			grdClmFirst.SummaryItem.DisplayFormat = clmFirst.SummaryItem.DisplayFormat;
			gridViewRep.GroupSummary[0].DisplayFormat = clmFirst.SummaryItem.DisplayFormat;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The layout snapshot streams belong to this form and are released together with
				// the designer components.
				rd_Layout1.Dispose();
				rd_Layout2.Dispose();
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInventoryComRec));
			this.myDs = new dsCommon();
			this.dv2 = new System.Data.DataView();
			this.myDataSet2 = new dsInventory();
			this.cbbType = new System.Windows.Forms.ComboBox();
			this.dtpStart = new System.Windows.Forms.DateTimePicker();
			this.btnProceed = new System.Windows.Forms.Button();
			this.btnFind = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.dv1 = new System.Data.DataView();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.dv3 = new System.Data.DataView();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabReport = new System.Windows.Forms.TabPage();
			this.gridCtrlReport = new DevExpress.XtraGrid.GridControl();
			this.gridViewReport = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.clmEmpNo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.empLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.clmEmpName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.clmTSales = new DevExpress.XtraGrid.Columns.GridColumn();
			this.clmFirst = new DevExpress.XtraGrid.Columns.GridColumn();
			this.clmComment = new DevExpress.XtraGrid.Columns.GridColumn();
			this.clmScheme = new DevExpress.XtraGrid.Columns.GridColumn();
			this.clmNICommission = new DevExpress.XtraGrid.Columns.GridColumn();
			this.tabRPSum = new System.Windows.Forms.TabPage();
			this.gridCtrlRep = new DevExpress.XtraGrid.GridControl();
			this.gridViewRep = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.grdClmEmpNo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.empRepLkUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.grdClmEmpName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.grdClmTSales = new DevExpress.XtraGrid.Columns.GridColumn();
			this.grdClmFirst = new DevExpress.XtraGrid.Columns.GridColumn();
			this.grdClmment = new DevExpress.XtraGrid.Columns.GridColumn();
			this.grdClmscheme = new DevExpress.XtraGrid.Columns.GridColumn();
			this.grdClmni_comm = new DevExpress.XtraGrid.Columns.GridColumn();
			this.dv4 = new System.Data.DataView();
			this.dtv = new System.Data.DataView();
			this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
			((System.ComponentModel.ISupportInitialize)(this.myDs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dv2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.myDataSet2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dv1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dv3)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabReport.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridCtrlReport)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewReport)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.empLookUpEdit)).BeginInit();
			this.tabRPSum.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridCtrlRep)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewRep)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.empRepLkUpEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dv4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtv)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
			this.splitContainerControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// myDs
			// 
			this.myDs.DataSetName = bv.axad(5044);
			this.myDs.Locale = new System.Globalization.CultureInfo(bv.axad(5037));
			this.myDs.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// dv2
			// 
			this.dv2.Sort = bv.axad(4542);
			this.dv2.Table = this.myDataSet2.InventoryCom;
			// 
			// myDataSet2
			// 
			this.myDataSet2.DataSetName = bv.axad(18140);
			this.myDataSet2.Locale = new System.Globalization.CultureInfo(bv.axad(5037));
			this.myDataSet2.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// cbbType
			// 
			this.cbbType.DisplayMember = bv.axad(4525);
			this.cbbType.DropDownWidth = 250;
			this.cbbType.ForeColor = System.Drawing.Color.Blue;
			this.cbbType.Location = new System.Drawing.Point(491, 10);
			this.cbbType.Name = bv.axad(18787);
			this.cbbType.Size = new System.Drawing.Size(136, 26);
			this.cbbType.TabIndex = 30;
			this.cbbType.TabStop = false;
			this.cbbType.ValueMember = bv.axad(4916);
			// 
			// dtpStart
			// 
			this.dtpStart.CustomFormat = bv.axad(628689);
			this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpStart.Location = new System.Drawing.Point(173, 10);
			this.dtpStart.Name = bv.axad(4965);
			this.dtpStart.Size = new System.Drawing.Size(102, 26);
			this.dtpStart.TabIndex = 29;
			this.dtpStart.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
			// 
			// btnProceed
			// 
			this.btnProceed.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.btnProceed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnProceed.Image = ((System.Drawing.Image)(resources.GetObject(bv.axad(105668))));
			this.btnProceed.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnProceed.Location = new System.Drawing.Point(282, 10);
			this.btnProceed.Name = bv.axad(36138);
			this.btnProceed.Size = new System.Drawing.Size(104, 26);
			this.btnProceed.TabIndex = 28;
			this.btnProceed.TabStop = false;
			this.btnProceed.Text = bv.axad(36138);
			this.btnProceed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnProceed.UseVisualStyleBackColor = false;
			this.btnProceed.Click += new System.EventHandler(this.btnProceed_Click);
			// 
			// btnFind
			// 
			this.btnFind.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnFind.Location = new System.Drawing.Point(393, 10);
			this.btnFind.Name = bv.axad(18907);
			this.btnFind.Size = new System.Drawing.Size(85, 26);
			this.btnFind.TabIndex = 27;
			this.btnFind.TabStop = false;
			this.btnFind.Text = bv.axad(18907);
			this.btnFind.UseVisualStyleBackColor = false;
			this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(42, 9);
			this.label3.Name = bv.axad(4156);
			this.label3.Size = new System.Drawing.Size(121, 20);
			this.label3.TabIndex = 5;
			this.label3.Text = bv.axad(4156);
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dv1
			// 
			this.dv1.AllowNew = false;
			this.dv1.Table = this.myDataSet2.SalesRecordDetail;
			// 
			// dv3
			// 
			this.dv3.Table = this.myDataSet2.SalesRecord;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabReport);
			this.tabControl1.Controls.Add(this.tabRPSum);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = bv.axad(16696);
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(688, 388);
			this.tabControl1.TabIndex = 6;
			// 
			// tabReport
			// 
			this.tabReport.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.tabReport.Controls.Add(this.gridCtrlReport);
			this.tabReport.Location = new System.Drawing.Point(4, 27);
			this.tabReport.Name = bv.axad(16692);
			this.tabReport.Size = new System.Drawing.Size(680, 357);
			this.tabReport.TabIndex = 0;
			this.tabReport.Text = bv.axad(16692);
			this.tabReport.Paint += new System.Windows.Forms.PaintEventHandler(this.TabPageCommon);
			// 
			// gridCtrlReport
			// 
			this.gridCtrlReport.DataSource = this.dv3;
			this.gridCtrlReport.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridCtrlReport.Location = new System.Drawing.Point(0, 0);
			this.gridCtrlReport.MainView = this.gridViewReport;
			this.gridCtrlReport.Name = bv.axad(4507);
			this.gridCtrlReport.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.empLookUpEdit});
			this.gridCtrlReport.Size = new System.Drawing.Size(680, 357);
			this.gridCtrlReport.TabIndex = 6;
			this.gridCtrlReport.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewReport});
			// 
			// gridViewReport
			// 
			this.gridViewReport.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.clmEmpNo,
            this.clmEmpName,
            this.clmTSales,
            this.clmFirst,
            this.clmComment,
            this.clmScheme,
            this.clmNICommission});
			this.gridViewReport.GridControl = this.gridCtrlReport;
			this.gridViewReport.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
			this.gridViewReport.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(16636), this.clmFirst, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(111530), this.clmComment, bv.axad(18112)),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Average, bv.axad(113040), this.clmScheme, bv.axad(18112)),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(114144), this.clmNICommission, bv.axad(18112))});
			this.gridViewReport.Name = bv.axad(4500);
			this.gridViewReport.OptionsBehavior.Editable = false;
			this.gridViewReport.OptionsView.ShowFooter = true;
			this.gridViewReport.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView_PopupMenuShowing);
			// 
			// clmEmpNo
			// 
			this.clmEmpNo.Caption = bv.axad(4482);
			this.clmEmpNo.ColumnEdit = this.empLookUpEdit;
			this.clmEmpNo.FieldName = bv.axad(20014);
			this.clmEmpNo.Name = bv.axad(4482);
			this.clmEmpNo.Visible = true;
			this.clmEmpNo.VisibleIndex = 0;
			this.clmEmpNo.Width = 125;
			// 
			// empLookUpEdit
			// 
			this.empLookUpEdit.AutoHeight = false;
			this.empLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.empLookUpEdit.DisplayMember = bv.axad(4525);
			this.empLookUpEdit.Name = bv.axad(30028);
			this.empLookUpEdit.NullText = "";
			this.empLookUpEdit.ValueMember = bv.axad(4916);
			// 
			// clmEmpName
			// 
			this.clmEmpName.Caption = bv.axad(4529);
			this.clmEmpName.FieldName = bv.axad(4542);
			this.clmEmpName.Name = bv.axad(4529);
			this.clmEmpName.Visible = true;
			this.clmEmpName.VisibleIndex = 1;
			// 
			// clmTSales
			// 
			this.clmTSales.Caption = bv.axad(4185);
			this.clmTSales.FieldName = bv.axad(4525);
			this.clmTSales.Name = bv.axad(4185);
			this.clmTSales.Visible = true;
			this.clmTSales.VisibleIndex = 2;
			this.clmTSales.Width = 175;
			// 
			// clmFirst
			// 
			this.clmFirst.Caption = bv.axad(4212);
			this.clmFirst.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.clmFirst.FieldName = bv.axad(16636);
			this.clmFirst.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.clmFirst.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.clmFirst.Name = bv.axad(4212);
			this.clmFirst.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.clmFirst.Visible = true;
			this.clmFirst.VisibleIndex = 3;
			// 
			// clmComment
			// 
			this.clmComment.Caption = bv.axad(19033);
			this.clmComment.DisplayFormat.FormatString = bv.axad(18363);
			this.clmComment.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.clmComment.FieldName = bv.axad(111530);
			this.clmComment.GroupFormat.FormatString = bv.axad(18363);
			this.clmComment.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.clmComment.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.clmComment.Name = bv.axad(19033);
			this.clmComment.SummaryItem.DisplayFormat = bv.axad(18112);
			this.clmComment.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.clmComment.Visible = true;
			this.clmComment.VisibleIndex = 4;
			// 
			// clmScheme
			// 
			this.clmScheme.Caption = bv.axad(19029);
			this.clmScheme.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.clmScheme.FieldName = bv.axad(113040);
			this.clmScheme.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.clmScheme.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.clmScheme.Name = bv.axad(19029);
			this.clmScheme.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Average;
			this.clmScheme.Visible = true;
			this.clmScheme.VisibleIndex = 5;
			// 
			// clmNICommission
			// 
			this.clmNICommission.Caption = bv.axad(19009);
			this.clmNICommission.DisplayFormat.FormatString = bv.axad(18363);
			this.clmNICommission.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.clmNICommission.FieldName = bv.axad(114144);
			this.clmNICommission.GroupFormat.FormatString = bv.axad(18363);
			this.clmNICommission.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.clmNICommission.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.clmNICommission.Name = bv.axad(19009);
			this.clmNICommission.SummaryItem.DisplayFormat = bv.axad(18112);
			this.clmNICommission.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.clmNICommission.Visible = true;
			this.clmNICommission.VisibleIndex = 6;
			// 
			// tabRPSum
			// 
			this.tabRPSum.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.tabRPSum.Controls.Add(this.gridCtrlRep);
			this.tabRPSum.Location = new System.Drawing.Point(4, 25);
			this.tabRPSum.Name = bv.axad(19491);
			this.tabRPSum.Size = new System.Drawing.Size(680, 359);
			this.tabRPSum.TabIndex = 1;
			this.tabRPSum.Text = bv.axad(19491);
			this.tabRPSum.Paint += new System.Windows.Forms.PaintEventHandler(this.TabPageCommon);
			// 
			// gridCtrlRep
			// 
			this.gridCtrlRep.DataSource = this.dv1;
			this.gridCtrlRep.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridCtrlRep.Location = new System.Drawing.Point(0, 0);
			this.gridCtrlRep.MainView = this.gridViewRep;
			this.gridCtrlRep.Name = bv.axad(17955);
			this.gridCtrlRep.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.empRepLkUpEdit});
			this.gridCtrlRep.Size = new System.Drawing.Size(680, 357);
			this.gridCtrlRep.TabIndex = 1;
			this.gridCtrlRep.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewRep});
			// 
			// gridViewRep
			// 
			this.gridViewRep.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdClmEmpNo,
            this.grdClmEmpName,
            this.grdClmTSales,
            this.grdClmFirst,
            this.grdClmment,
            this.grdClmscheme,
            this.grdClmni_comm});
			this.gridViewRep.GridControl = this.gridCtrlRep;
			this.gridViewRep.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
			this.gridViewRep.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(16602), this.grdClmFirst, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, bv.axad(18336), this.grdClmment, bv.axad(18112))});
			this.gridViewRep.Name = bv.axad(18381);
			this.gridViewRep.OptionsBehavior.Editable = false;
			this.gridViewRep.OptionsView.ShowFooter = true;
			this.gridViewRep.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView_PopupMenuShowing);
			// 
			// grdClmEmpNo
			// 
			this.grdClmEmpNo.Caption = bv.axad(19069);
			this.grdClmEmpNo.ColumnEdit = this.empRepLkUpEdit;
			this.grdClmEmpNo.FieldName = bv.axad(20014);
			this.grdClmEmpNo.Name = bv.axad(19069);
			this.grdClmEmpNo.Visible = true;
			this.grdClmEmpNo.VisibleIndex = 0;
			this.grdClmEmpNo.Width = 125;
			// 
			// empRepLkUpEdit
			// 
			this.empRepLkUpEdit.AutoHeight = false;
			this.empRepLkUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.empRepLkUpEdit.DisplayMember = bv.axad(4525);
			this.empRepLkUpEdit.Name = bv.axad(16756);
			this.empRepLkUpEdit.NullText = "";
			this.empRepLkUpEdit.ValueMember = bv.axad(4916);
			// 
			// grdClmEmpName
			// 
			this.grdClmEmpName.Caption = bv.axad(19049);
			this.grdClmEmpName.FieldName = bv.axad(4542);
			this.grdClmEmpName.Name = bv.axad(19049);
			this.grdClmEmpName.Visible = true;
			this.grdClmEmpName.VisibleIndex = 1;
			// 
			// grdClmTSales
			// 
			this.grdClmTSales.Caption = bv.axad(19045);
			this.grdClmTSales.FieldName = bv.axad(4525);
			this.grdClmTSales.Name = bv.axad(19045);
			this.grdClmTSales.Visible = true;
			this.grdClmTSales.VisibleIndex = 2;
			this.grdClmTSales.Width = 175;
			// 
			// grdClmFirst
			// 
			this.grdClmFirst.Caption = bv.axad(18966);
			this.grdClmFirst.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.grdClmFirst.FieldName = bv.axad(16602);
			this.grdClmFirst.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.grdClmFirst.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.grdClmFirst.Name = bv.axad(18966);
			this.grdClmFirst.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.grdClmFirst.Visible = true;
			this.grdClmFirst.VisibleIndex = 3;
			// 
			// grdClmment
			// 
			this.grdClmment.Caption = bv.axad(18947);
			this.grdClmment.DisplayFormat.FormatString = bv.axad(18363);
			this.grdClmment.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.grdClmment.FieldName = bv.axad(18336);
			this.grdClmment.GroupFormat.FormatString = bv.axad(18363);
			this.grdClmment.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.grdClmment.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.grdClmment.Name = bv.axad(18947);
			this.grdClmment.SummaryItem.DisplayFormat = bv.axad(18112);
			this.grdClmment.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.grdClmment.Visible = true;
			this.grdClmment.VisibleIndex = 4;
			// 
			// grdClmscheme
			// 
			this.grdClmscheme.Caption = bv.axad(19004);
			this.grdClmscheme.FieldName = bv.axad(53548);
			this.grdClmscheme.Name = bv.axad(19004);
			this.grdClmscheme.Visible = true;
			this.grdClmscheme.VisibleIndex = 5;
			// 
			// grdClmni_comm
			// 
			this.grdClmni_comm.Caption = bv.axad(18985);
			this.grdClmni_comm.FieldName = bv.axad(112724);
			this.grdClmni_comm.Name = bv.axad(18985);
			this.grdClmni_comm.Visible = true;
			this.grdClmni_comm.VisibleIndex = 6;
			// 
			// dv4
			// 
			this.dv4.AllowDelete = false;
			this.dv4.AllowEdit = false;
			this.dv4.AllowNew = false;
			this.dv4.Table = this.myDataSet2.CommissionScheme;
			// 
			// dtv
			// 
			this.dtv.Table = this.myDataSet2.SalesRecord;
			// 
			// splitContainerControl1
			// 
			this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerControl1.Horizontal = false;
			this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
			this.splitContainerControl1.Name = bv.axad(18808);
			this.splitContainerControl1.Panel1.Controls.Add(this.cbbType);
			this.splitContainerControl1.Panel1.Controls.Add(this.dtpStart);
			this.splitContainerControl1.Panel1.Controls.Add(this.btnFind);
			this.splitContainerControl1.Panel1.Controls.Add(this.btnProceed);
			this.splitContainerControl1.Panel1.Controls.Add(this.label3);
			this.splitContainerControl1.Panel1.Text = bv.axad(16852);
			this.splitContainerControl1.Panel2.Controls.Add(this.tabControl1);
			this.splitContainerControl1.Panel2.Text = bv.axad(16847);
			this.splitContainerControl1.Size = new System.Drawing.Size(688, 438);
			this.splitContainerControl1.SplitterPosition = 44;
			this.splitContainerControl1.TabIndex = 7;
			this.splitContainerControl1.Text = bv.axad(18808);
			// 
			// FrmInventoryComRec
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ClientSize = new System.Drawing.Size(688, 438);
			this.Controls.Add(this.splitContainerControl1);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject(bv.axad(4731))));
			this.Name = bv.axad(628681);
			this.helpProvider1.SetShowHelp(this, true);
			this.Tag = bv.axad(628732);
			this.Text = bv.axad(628725);
			this.Activated += new System.EventHandler(this.FrmFuncFaqSetup_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmFuncFqSetup_Close);
			this.Load += new System.EventHandler(this.FrmFuncFaqSetup_Load);
			this.Shown += new System.EventHandler(this.FrmFuncFqSetup_SizeChanged);
			this.BackColorChanged += new System.EventHandler(this.FrmFuncFaqSetup_BackColorChanged);
			this.Enter += new System.EventHandler(this.FrmFuncFaqSetup_Activated);
			((System.ComponentModel.ISupportInitialize)(this.myDs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dv2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.myDataSet2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dv1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dv3)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabReport.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridCtrlReport)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewReport)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.empLookUpEdit)).EndInit();
			this.tabRPSum.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridCtrlRep)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewRep)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.empRepLkUpEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dv4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtv)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
			this.splitContainerControl1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Form Events
		private void FrmFuncFaqSetup_Load(object sender, System.EventArgs e)
		{
			// Both calls append to m_AL2, so the combo lists the entries from both sources.
			myFunc.SetComboBoxRep(bv.axad(628626), m_AL2);
			myFunc.SetComboBoxRep(bv.axad(628630), m_AL2);
			cbbType.DataSource = m_AL2;

			if (cbbType.Items.Count > 0) cbbType.SelectedIndex = 0;
			formno = FrmMain.piFormNo;

			myCommand6.Connection = FrmMain.ConnectionStd;
			myCommand6.CommandText = bv.axad(584657);

			// Errors from the scheme load are swallowed; an empty dv4 is then reported through the
			// message below.
			if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed) FrmMain.ConnectionStd.Open();
			try
			{
				myDataSet2.CommissionScheme.Load(myCommand6.ExecuteReader());
			}
			catch{ }
			FrmMain.ConnectionStd.Close();

			if (dv4.Count == 0) myFunc.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_Data);
			else iCtype = dv4[0][bv.axad(112690)].ToString().Trim();

			// For this scheme type, the name, quantity and rate columns are hidden and two
			// captions that LoadLabel set are replaced.
			if (iCtype == bv.axad(18218))
			{
				clmTSales.Caption = FrmMain.GetWord(bv.axad(32426));
				clmComment.Caption = FrmMain.GetWord(bv.axad(595289));
				clmEmpName.Visible = false;
				clmFirst.Visible = false;
				clmScheme.Visible = false;
			}

			// SetCommands must run before myCommand4 is executed, because it gives myCommand4 its
			// connection and text.
			SetCommands();
			myFunc.SetComboBoxData(bv.axad(29780), m_AL1);

			empLookUpEdit.DataSource = m_AL1;
			empRepLkUpEdit.DataSource = m_AL1;

			if (FrmMain.ConnectionStd.State == ConnectionState.Closed) FrmMain.ConnectionStd.Open();
			try
			{
				myDataSet2.InventoryCom.Load(myCommand4.ExecuteReader());
			}
			catch{ }
			FrmMain.ConnectionStd.Close();

			Cursor.Current = Cursors.Default;
			this.OrigColor = this.BackColor;

			dtpStart.Value = FrmMain.pdDate;

			ToolTxt = LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcel;
			RefreshToolBar(ToolTxt);

			this.SizeChanged += new System.EventHandler(this.FrmFuncFqSetup_SizeChanged);
			myFunc.GetFormState(this);
			// The default layout is snapshotted first and the saved layout is restored afterwards.
			// The other order would make the clear-sorting item restore the user's saved layout
			// instead of the default one.
			SaveGridLayout(false);

			// Reapplies the size handler when the main window is maximized, since the maximize
			// itself happened before this form subscribed to SizeChanged.
			if (FrmMain.pbIsMaximized) FrmFuncFqSetup_SizeChanged(this, new EventArgs());
		}

		public void LoadLabel()
		{
			// Rewrites text on controls created by InitializeComponent, so the constructor calls
			// this only after that method.
			label3.Text = FrmMain.GetWord(bv.axad(628618));
			btnProceed.Text = FrmMain.GetWord(bv.axad(628620));
			btnFind.Text = FrmMain.GetWord(bv.axad(595285));

			clmEmpNo.Caption = FrmMain.GetWord(bv.axad(32359));
			clmEmpName.Caption = FrmMain.GetWord(bv.axad(103198));
			clmTSales.Caption = FrmMain.GetWord(bv.axad(31181));
			clmFirst.Caption = FrmMain.GetWord(bv.axad(31076));
			clmComment.Caption = FrmMain.GetWord(bv.axad(32446));
			clmScheme.Caption = FrmMain.GetWord(bv.axad(584325));
			clmNICommission.Caption = FrmMain.GetWord(bv.axad(71227));

			// The summary grid reuses the report grid's captions except for its last two columns,
			// which have their own words.
			grdClmEmpNo.Caption = clmEmpNo.Caption;
			grdClmEmpName.Caption = clmEmpName.Caption;
			grdClmTSales.Caption = clmTSales.Caption;
			grdClmFirst.Caption = clmFirst.Caption;
			grdClmment.Caption = clmComment.Caption;
			grdClmscheme.Caption = FrmMain.GetWord(bv.axad(35135));
			grdClmni_comm.Caption = FrmMain.GetWord(bv.axad(35121));

			tabReport.Text = FrmMain.GetWord(bv.axad(71227));
			tabRPSum.Text = FrmMain.GetWord(bv.axad(628614));

			if (FrmMain.pbFontChange) myFunc.ControlsSizeSave(this, FormWidth, FormHeight);
		}

		/// <summary>
		/// Also wired to Enter, so the toolbar is refreshed whenever this child window regains
		/// focus.
		/// </summary>
		private void FrmFuncFaqSetup_Activated(object sender, System.EventArgs e)
		{
			RefreshToolBar(ToolTxt);
			FrmMain.toolStripStatusLabel2.Text = "";
		}

		/// <summary>
		/// Must run only once, because it adds parameters rather than replacing them. ODBC binds
		/// parameters by position, so the order of each Add must match the placeholders in the
		/// command text; the names are used only to set values later.
		/// </summary>
		private void SetCommands()
		{
			myCommand3.Connection = FrmMain.ConnectionStd;
			myCommand5.Connection = FrmMain.ConnectionStd;
			myCommand4.Connection = FrmMain.ConnectionStd;
			myCommand1.Connection = FrmMain.ConnectionStd;
			myCommand2.Connection = FrmMain.ConnectionStd;

			myCommand1.Parameters.Add(bv.axad(40266), OdbcType.DateTime, 0);
			myCommand1.Parameters.Add(bv.axad(344698), OdbcType.DateTime, 0);
			myCommand2.Parameters.Add(bv.axad(40266), OdbcType.DateTime, 0);
			myCommand2.Parameters.Add(bv.axad(344698), OdbcType.DateTime, 0);

			myCommand4.CommandText = bv.axad(628664);

			myCommand3.CommandText = bv.axad(627061);
			myCommand3.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
			myCommand3.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			myCommand3.Parameters.Add(bv.axad(20014), OdbcType.NVarChar, 15);
			myCommand3.Parameters.Add(bv.axad(112724), OdbcType.DateTime, 0);
			myCommand3.Parameters.Add(bv.axad(16602), OdbcType.Double);
			myCommand3.Parameters.Add(bv.axad(18336), OdbcType.Double);
			myCommand3.Parameters.Add(bv.axad(53548), OdbcType.NVarChar, 25);
			myCommand3.Parameters.Add(bv.axad(36750), OdbcType.DateTime);

			myCommand5.CommandText = bv.axad(627096);
			myCommand5.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
			myCommand5.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
			myCommand5.Parameters.Add(bv.axad(20014), OdbcType.NVarChar, 15);
			myCommand5.Parameters.Add(bv.axad(112724), OdbcType.DateTime, 0);
			myCommand5.Parameters.Add(bv.axad(113040), OdbcType.Double);
			myCommand5.Parameters.Add(bv.axad(16602), OdbcType.Double);
			myCommand5.Parameters.Add(bv.axad(18336), OdbcType.Double);
			myCommand5.Parameters.Add(bv.axad(114144), OdbcType.Double);
			myCommand5.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
		}

		private void RefreshToolBar(LorveNiaEnum.RefreshToolbarText toolText)
		{
			myFunc.RefreshColor(this, toolText, "");
		}

		private void ResetBackColor()
		{
			// Briefly switching the parent's colour and restoring it raises the parent's
			// BackColorChanged twice while leaving its colour unchanged, unless it already was
			// AliceBlue.
			Color colorSave = this.ParentForm.BackColor;
			this.ParentForm.BackColor = Color.AliceBlue;
			this.ParentForm.BackColor = colorSave;
		}

		private void FrmFuncFqSetup_Close(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The size, the grid layouts and the main form's menu and toolbar flags are all saved
			// before Dispose, which ends the form.
			myFunc.SaveFormState(this, FormWidth, FormHeight);
			SaveGridLayout(true);

			FrmMain.pbMenu = true;
			FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionCom;
			FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;

			ResetBackColor();
			this.Dispose();
		}

		private void SaveGridLayout(bool isSave)
		{
			if (isSave)
			{
				// The registry key combines a fixed prefix, the form caption and the view name, so
				// each grid keeps its own layout per form.
				gridViewReport.SaveLayoutToRegistry(bv.axad(36935) + this.Text + gridViewReport.Name);
				gridViewRep.SaveLayoutToRegistry(bv.axad(36935) + this.Text + gridViewRep.Name);
			}
			else
			{
				// Each stream is rewound before writing so the snapshot overwrites any previous
				// one, and rewound again so a later restore reads from its start.
				rd_Layout1.Seek(0, System.IO.SeekOrigin.Begin);
				gridViewReport.SaveLayoutToStream(rd_Layout1);
				rd_Layout1.Seek(0, System.IO.SeekOrigin.Begin);

				rd_Layout2.Seek(0, System.IO.SeekOrigin.Begin);
				gridViewRep.SaveLayoutToStream(rd_Layout2);
				rd_Layout2.Seek(0, System.IO.SeekOrigin.Begin);

				gridViewReport.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + gridViewReport.Name);
				gridViewRep.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + gridViewRep.Name);
			}
		}

		private void FrmFuncFaqSetup_BackColorChanged(object sender, System.EventArgs e)
		{
			// When the flag is not armed, a colour change only arms it. When armed, the flag is
			// cleared before OrigColor is restored, so the event raised by that restoring
			// assignment re-arms it instead of running the action again.
			if (myActivated)
			{
				myActivated = false;
				this.BackColor = OrigColor;

				switch (FrmMain.pToolBar)
				{
					case LorveNiaEnum.TableMovementText.Print :
						PrintB = true;

						// Printing and preview are skipped when dv3 is empty, even when the chosen
						// report would be bound to dv1.
						if (dv3.Count > 0) PrintReport();
						break;
					case LorveNiaEnum.TableMovementText.Preview :
						PrintB = false;

						if (dv3.Count > 0) PrintReport();
						break;
					case LorveNiaEnum.TableMovementText.Excel :
						// The Excel export follows the visible tab: index 0 exports the summary
						// grid and index 1 the detail grid.
						if (tabControl1.SelectedIndex == 0)
						{
							FrmMain.ShowExcel(tabReport.Text, gridCtrlReport, this);
						}
						else if (tabControl1.SelectedIndex == 1)
						{
							FrmMain.ShowExcel(tabRPSum.Text, gridCtrlRep, this);
						}
						break;
					case LorveNiaEnum.TableMovementText.Clear :
						break;
				}
			}
			else myActivated = true;
		}
		#endregion

		private void btnProceed_Click(object sender, System.EventArgs e)
		{
			try
			{
				FindDataSum();
			}
			catch (Exception myerr1)
			{
				// Any error from the reload closes the shared connection, which FindDataSum can
				// leave open when its reader fails, and is then shown to the user.
				FrmMain.ConnectionStd.Close();
				MessageBox.Show(myerr1.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
		}

		private void btnFind_Click(object sender, System.EventArgs e)
		{
			try
			{
				FindComm();
			}
			catch (Exception myerr1)
			{
				// Unlike the Proceed handler, this one also restores the cursor, since FindComm
				// sets the wait cursor first.
				FrmMain.ConnectionStd.Close();
				Cursor.Current = Cursors.Default;
				MessageBox.Show(myerr1.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
		}

		private void FindComm()
		{
			Cursor.Current = Cursors.WaitCursor;

			int icount = dv1.Count;
			int i = 0;
			// Clearing goes through the view's table, so all loaded detail rows are dropped before
			// the reload.
			if (icount > i) dv1.Table.Clear();
						
			myCommand1.CommandText = bv.axad(626744);					
			DateTime dtdate = dtpStart.Value.Date;
			// Moves back to the first day of the chosen month: for the 27th, iday is 26 and the
			// date becomes the 1st. The upper bound below is the first day of the next month.
			int iday = dtdate.Day - 1;
			DateTime dt =  DateTime.Parse(dtdate.AddDays(iday*-1).ToShortDateString());
					
			myCommand1.Parameters[bv.axad(40266)].Value = dt;
			myCommand1.Parameters[bv.axad(344698)].Value = dt.AddMonths(1);

			if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed) FrmMain.ConnectionStd.Open();
			try
			{
				myDataSet2.SalesRecordDetail.Load(myCommand1.ExecuteReader());
			}
			catch
			{
				FrmMain.ConnectionStd.Close();
				// A failed detail load closes the connection and rethrows to btnFind_Click, so
				// nothing is written for the month.
				throw;
			}
			FrmMain.ConnectionStd.Close();

			double dNetSales, dSalReturn, dCreNote;			
			
			for (int j = 0; j < dv1.Count; j++)
			{              
				dNetSales = 0;
				dSalReturn = 0;
				dCreNote = 0;

				try 
				{
					dNetSales = (double)dv1[j][bv.axad(18336)];							
				}
				catch{ }
				try 
				{
					dSalReturn = (double)dv1[j][bv.axad(17172)];
				}
				catch{ }
				try 
				{
					dCreNote = (double)dv1[j][bv.axad(16555)];
				}
				catch{ }

				// Net amount for each row: with the flag set, only the credit note is subtracted;
				// otherwise the return is subtracted too. For example 1000 with a return of 100
				// and a credit note of 50 gives 950 with the flag and 850 without. A value that
				// cannot be read as a double counts as 0.
				if ((bool)dv1[j][bv.axad(16780)])
				{
					dNetSales -= dCreNote;
				}
				else
				{
					dNetSales = dNetSales - dCreNote - dSalReturn;
				}	

				// Rows of this kind have both their net amount and their quantity negated, so they
				// reduce the later totals.
				if (dv1[j][bv.axad(53559)].ToString().Trim() == bv.axad(318905))
				{
					double dQty = 0;
					try 
					{
						dQty = (double)dv1[j][bv.axad(16602)];
					}
					catch{ }

					dv1[j][bv.axad(18336)] = dNetSales * -1;					
					dv1[j][bv.axad(16602)] = dQty * -1;
				}
				else
				{
					dv1[j][bv.axad(18336)] = dNetSales;
				}
				dv1[j].EndEdit();
			}                        				
                	
			// One timestamp is taken for the whole run and is used in every myCommand3 and
			// myCommand5 row, so all rows written by one Find share it.
			FrmMain.pdTimeStamp = myFunc.GetTimeStamp();

			if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed) FrmMain.ConnectionStd.Open();		
			// Two statements run with the same month bounds before any rows are inserted; errors
			// from either are ignored.
			myCommand1.CommandText = bv.axad(627315);
			try
			{
				myCommand1.ExecuteNonQuery();
			}
			catch{ }
			myCommand1.CommandText = bv.axad(627243);
			try
			{
				myCommand1.ExecuteNonQuery();
			}
			catch{ }

			for (int j = 0; j < dv1.Count; j++)
			{
				myCommand3.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
				myCommand3.Parameters[bv.axad(4542)].Value = dv1[j][bv.axad(4542)];
				myCommand3.Parameters[bv.axad(20014)].Value = dv1[j][bv.axad(20014)];
				myCommand3.Parameters[bv.axad(112724)].Value = dv1[j][bv.axad(18471)];
				myCommand3.Parameters[bv.axad(16602)].Value = dv1[j][bv.axad(16602)];
				myCommand3.Parameters[bv.axad(18336)].Value = dv1[j][bv.axad(18336)];
				myCommand3.Parameters[bv.axad(53548)].Value = dv1[j][bv.axad(53548)];
				myCommand3.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

				// A failed insert shows its message and the loop goes on, so several failing rows
				// give one message box each.
				try
				{
					myCommand3.ExecuteNonQuery();
				}
				catch (Exception myerr1)
				{
					MessageBox.Show(myerr1.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				}
			}			
			FrmMain.ConnectionStd.Close();
								
			if (dv3.Count > 0) dv3.Table.Clear();
				
			// A local copy is re-read from dv4. If dv4 has no rows it stays empty and none of the
			// three branches runs, so dv3 stays cleared and nothing is inserted through
			// myCommand5.
			string iCtype = "";
			try
			{
				iCtype = dv4[0][bv.axad(112690)].ToString().Trim();
			}
			catch{ }

			if (iCtype == bv.axad(4624))
			{
				myCommand1.CommandText = bv.axad(627433);

				if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed) FrmMain.ConnectionStd.Open();												
				try
				{
					myDataSet2.SalesRecord.Load(myCommand1.ExecuteReader());
				}
				catch{ }
				FrmMain.ConnectionStd.Close();

				myCollArray1();
			}
			else if (iCtype == bv.axad(18218))
			{
				myCommand1.CommandText = bv.axad(630016);

				if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed) FrmMain.ConnectionStd.Open();
				try
				{
					myDataSet2.SalesRecord.Load(myCommand1.ExecuteReader());
				}
				catch{ }
				FrmMain.ConnectionStd.Close();

				myCollArray2();						
			}
			else if (iCtype == bv.axad(18216))
			{
				myCommand1.CommandText = bv.axad(627433);

				if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed) FrmMain.ConnectionStd.Open();					
				try
				{
					myDataSet2.SalesRecord.Load(myCommand1.ExecuteReader());
				}
				catch{ }
				FrmMain.ConnectionStd.Close();

				// For this scheme type, item-rate pricing runs first, then per-employee total rows
				// are appended, then tiered pricing. The filter that follows limits which dv3 rows
				// the insert loop writes.
				myCollArray3();
				myCollArray4();
				myCollArray5();
				dv3.RowFilter = bv.axad(630158);
			}

			if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed) FrmMain.ConnectionStd.Open();

			for (int k = 0; k < dv3.Count; k++)
			{
				myCommand5.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
				myCommand5.Parameters[bv.axad(4542)].Value = dv3[k][bv.axad(4542)];
				myCommand5.Parameters[bv.axad(20014)].Value = dv3[k][bv.axad(20014)];
				// The month's first day is stored for every summary row, not a date from the row
				// itself.
				myCommand5.Parameters[bv.axad(112724)].Value = dt;
				myCommand5.Parameters[bv.axad(16602)].Value = dv3[k][bv.axad(16636)];
				myCommand5.Parameters[bv.axad(18336)].Value = dv3[k][bv.axad(111530)];
				myCommand5.Parameters[bv.axad(113040)].Value = dv3[k][bv.axad(113040)];
				myCommand5.Parameters[bv.axad(114144)].Value = dv3[k][bv.axad(114144)];
				myCommand5.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
				try
				{
					myCommand5.ExecuteNonQuery();
				}
				catch (Exception myerr1)
				{
					MessageBox.Show(myerr1.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				}
			}
			// The filter is cleared after the inserts, so the view shows all rows again before
			// FindDataSum reloads them.
			dv3.RowFilter = "";

			FrmMain.ConnectionStd.Close();

			FindDataSum();

			Cursor.Current = Cursors.Default;
		}

		private void myCollArray1()
		{
			double dComm, dRate, dLess, dMax, dAmt, dQty;
			int iPos;
			int j = 0;

			while (j < dv3.Count)
			{
				// dv2 is sorted on the same column that is looked up here, which is what dv2.Find
				// needs. Rows whose value is not found are left unpriced.
				iPos = dv2.Find(dv3[j][bv.axad(4542)].ToString().Trim());

				if (iPos != -1)
				{
					dRate = 0;
					dLess = 0;
					dMax = 0;

					try
					{
						dRate = (double)dv2[iPos][bv.axad(113040)];
					}
					catch{ }
					try
					{
						dLess = (double)dv2[iPos][bv.axad(113027)];
					}
					catch{ }
					try
					{
						dMax = (double)dv2[iPos][bv.axad(113081)];
					}
					catch{ }

					// Only a positive rate prices the row. The threshold and the cap come from the
					// matched dv2 row, and values that cannot be read count as 0, which disables
					// them.
					if (dRate > 0)
					{
						dAmt = 0;
						dQty = 0;

						try
						{
							dAmt = (double)dv3[j][bv.axad(111530)];
						}
						catch{ }
						try
						{
							dQty = (double)dv3[j][bv.axad(16636)];
						}
						catch{ }

						dComm = 0;
						// With this flag set, commission is quantity times rate, capped at dMax
						// units and not rounded. Otherwise it is a percentage of the amount,
						// rounded with the application's decimals and mode. For example an amount
						// of 5000 with rate 2, dLess 1000 and dMax 4000 gives 4000 × 2 / 100 = 80.
						// Values between 0 and dLess give 0, while negative values still produce
						// negative commission.
						if ((bool)dv2[iPos][bv.axad(113079)])
						{
							if (dQty > dLess)
							{
								if (dMax > 0 && dQty > dMax) dComm = dMax * dRate;
								else dComm = dQty * dRate;
							}
							else if (dQty < 0) dComm = dQty * dRate;
						}
						else if (dAmt > dLess)
						{
							if (dMax > 0 && dAmt > dMax) dComm = Math.Round(dMax * dRate / 100, FrmMain.piDecimal, FrmMain.pMRound);
							else dComm = Math.Round(dAmt * dRate / 100, FrmMain.piDecimal, FrmMain.pMRound);
						}
						else if (dAmt < 0) dComm = Math.Round(dAmt * dRate / 100, FrmMain.piDecimal, FrmMain.pMRound);

						// The computed commission and the rate used are stored back on the dv3 row
						// and committed with EndEdit.
						dv3[j][bv.axad(114144)] = dComm;
						dv3[j][bv.axad(113040)] = dRate;
						dv3[j].EndEdit();
					}
				}
				j++;
			}								
		}

		private void myCollArray2()
		{
			double dComm = 0;
			double dPct = 0;
			double dLess = 0;
			double dMax = 0;
			double dSales = 0;

			// Scheme-wide tier settings from the first dv4 row. ipb selects a single tier
			// percentage applied to all sales instead of banded sums, and ico applies the minimum
			// and maximum to sales before pricing instead of to the commission after it.
			bool ipb = (bool)dv4[0][bv.axad(112676)];
			bool ico = (bool)dv4[0][bv.axad(113534)];

			double[] dAmtLvl = new double[10];
			double[] dPctLvl = new double[10];
			string idAmt, idPct;

			int iLvl = 0;

			// Up to ten upper amount bounds and ten percentages are read from columns named by a
			// prefix plus the level number 1 to 10. A missing or unreadable level counts as 0, and
			// the first 0 bound ends the tier table.
			for (int i = 0; i < 10; i++)
			{
				iLvl = i + 1;
				idAmt = bv.axad(594039) + iLvl.ToString();

				try
				{
					dAmtLvl[i] = (double)dv4[0][idAmt];
				}
				catch
				{
					dAmtLvl[i] = 0;
				}
			}

			for (int j = 0; j < 10; j++)
			{
				iLvl = j + 1;
				idPct = bv.axad(114144) + iLvl.ToString();

				try
				{
					dPctLvl[j] = (double)dv4[0][idPct];
				}
				catch
				{
					dPctLvl[j] = 0;
				}
			}

			try
			{
				dLess = (double)dv4[0][bv.axad(113027)];
			}
			catch{ }
			try
			{
				dMax = (double)dv4[0][bv.axad(113081)];
			}
			catch{ }

			double dLimit;

			for (int k = 0; k < dv3.Count; k++)
			{
				dLimit = 0;
				try
				{
					dSales = (double)dv3[k][bv.axad(111530)];
				}
				catch{ }

				bool bBelowMin = false;
				if (ico)
				{
					// With ico set, sales below dLess earn nothing and sales above dMax are cut
					// down to dMax before the tiers are applied.
					if (dSales < dLess && dLess > 0) bBelowMin = true;
					else if (dSales > dMax && dMax > 0) dSales = dMax;
				}

				if (bBelowMin)
				{
					dComm = 0;
				}
				else
				{
					dLimit = 0;
					if (ipb)
					{
						// In the single-tier mode the percentage of the first band that contains
						// the sales is applied to the whole amount. With bounds 1000 and 5000 at
						// 1% and 2%, sales of 3000 pass the first bound and stop in the second, so
						// 3000 × 2 / 100 = 60.
						for (int i = 0; i < 10; i++)
						{
							if (dAmtLvl[i] > 0)
							{
								if (dSales > dLimit && dSales <= dAmtLvl[i])
								{
									dPct = dPctLvl[i];
									break;
								}
								if (dSales > dAmtLvl[i]) dPct = dPctLvl[i];
							}
							else
							{
								dPct = dPctLvl[i - 1];
								break;
							}
							dLimit = dAmtLvl[i];
						}
						dComm = Math.Round(dSales * dPct / 100, FrmMain.piDecimal, FrmMain.pMRound);
					}
					else
					{
						// In the banded mode each band's slice is priced at its own percentage and
						// rounded to 2 places. With the same table, sales of 3000 give 1000 at 1%
						// = 10 plus the remaining 2000 at 2% = 40, which is 50. The remainder past
						// the last bound is priced at the last band's percentage.
						double dRemain = dSales;
						dLimit = 0;
						dComm = 0;
						for (int i = 0; i < 10; i++)
						{
							if (dAmtLvl[i] > 0)
							{
								if (dRemain >= dAmtLvl[i] - dLimit)
								{
									if (i <= 8)
									{
										if (dRemain < dAmtLvl[i] - dLimit)
										{
											dComm += Math.Round(dRemain * dPctLvl[i] / 100, 2);
											break;
										}
										dComm += Math.Round((dAmtLvl[i] - dLimit) * dPctLvl[i] / 100, 2);
										dRemain -= dAmtLvl[i] - dLimit;
										dLimit = dAmtLvl[i];
										continue;
									}
									dComm += Math.Round(dRemain * dPctLvl[i] / 100, 2);
									continue;
								}
								dComm += Math.Round(dRemain * dPctLvl[i] / 100, 2);
								break;
							}
							dComm += Math.Round(dRemain * dPctLvl[i - 1] / 100, 2);
							break;
						}
					}

					// Without ico, the minimum and maximum apply to the commission itself: a
					// commission under dLess becomes 0 and one above dMax becomes dMax.
					if (!ico)
					{
						if (dComm < dLess && dLess > 0) dComm = 0;
						else if (dComm > dMax && dMax > 0) dComm = dMax;
					}
				}

				dv3[k][bv.axad(114144)] = dComm;
				// Tiered schemes store the commission and set the rate column to 0, because no
				// single per-item rate applies.
				dv3[k][bv.axad(113040)] = 0;
				dv3[k].EndEdit();
			}
		}

		private void myCollArray3()
		{
			double dComm, dRate, dLess, dMax, dAmt, dQty;
			int iPos;
			int j = 0;

			while (j < dv3.Count)
			{
				iPos = dv2.Find(dv3[j][bv.axad(4542)].ToString().Trim());

				if (iPos != -1)
				{
					dRate = 0;
					dLess = 0;
					dMax = 0;

					try
					{
						dRate = (double)dv2[iPos][bv.axad(113040)];
					}
					catch{ }
					try
					{
						dLess = (double)dv2[iPos][bv.axad(113027)];
					}
					catch{ }
					try
					{
						dMax = (double)dv2[iPos][bv.axad(113081)];
					}
					catch{ }

					if (dRate > 0)
					{
						dAmt = 0;
						dQty = 0;

						try
						{
							dAmt = (double)dv3[j][bv.axad(111530)];
						}
						catch{ }
						try
						{
							dQty = (double)dv3[j][bv.axad(16636)];
						}
						catch{ }

						dComm = 0;
						if ((bool)dv2[iPos][bv.axad(113079)])
						{
							if (dQty > dLess)
							{
								if (dMax > 0 && dQty > dMax) dComm = dMax * dRate;
								else dComm = dQty * dRate;
							}
							else if (dQty < 0) dComm = dQty * dRate;
						}
						else if (dAmt > dLess)
						{
							if (dMax > 0 && dAmt > dMax) dComm = Math.Round(dMax * dRate / 100, FrmMain.piDecimal, FrmMain.pMRound);
							else dComm = Math.Round(dAmt * dRate / 100, FrmMain.piDecimal, FrmMain.pMRound);
						}
						else if (dAmt < 0) dComm = Math.Round(dAmt * dRate / 100, FrmMain.piDecimal, FrmMain.pMRound);

						dv3[j][bv.axad(114144)] = dComm;
						dv3[j][bv.axad(113040)] = dRate;
						// Same item-rate pricing as myCollArray1, but every priced row is also
						// flagged, which the filters used later for this scheme type rely on.
						dv3[j][bv.axad(112667)] = true;
						dv3[j].EndEdit();
					}
				}
				j++;
			}
		}

		private void myCollArray4()
		{
			double dTotal = 0;
			double dAmt = 0;

			// The filter and the sort by employee group each employee's rows together, which the
			// running total below needs.
			dv3.RowFilter = bv.axad(630206);
			dv3.Sort = bv.axad(20014);

			string sEmp = "";
			if (dv3.Count == 0) return;

			sEmp = dv3[0][bv.axad(20014)].ToString().Trim();
			int vpos;

			for (int i = 0; i < dv3.Count; i++)
			{
				if (sEmp == dv3[i][bv.axad(20014)].ToString().Trim())
				{
					try
					{
						dAmt = (double)dv3[i][bv.axad(111530)];
					}
					catch
					{
						dAmt = 0;
					}
					dTotal += dAmt;

					// The last employee's total has no following row that changes the employee, so
					// it is appended when the final row is reached.
					if (i == dv3.Count - 1)
					{
						// AddNew inserts a row through the form's currency manager for dv3, and
						// its Position is taken as the index of the new row in dv3. The total row
						// carries both flags, which keep it apart from the item rows.
						this.BindingContext[dv3].AddNew();
						vpos = this.BindingContext[dv3].Position;

						dv3[vpos][bv.axad(20014)] = sEmp;
						dv3[vpos][bv.axad(111530)] = dTotal;
						dv3[vpos][bv.axad(112667)] = true;
						dv3[vpos][bv.axad(112656)] = true;
						dv3[vpos].EndEdit();
					}
				}
				else
				{
					// The employee has changed, so the total for the previous one is written. The
					// current row is then processed again for the new employee.
					this.BindingContext[dv3].AddNew();
					vpos = this.BindingContext[dv3].Position;

					dv3[vpos][bv.axad(20014)] = sEmp;
					dv3[vpos][bv.axad(111530)] = dTotal;
					dv3[vpos][bv.axad(112667)] = true;
					dv3[vpos][bv.axad(112656)] = true;
					dv3[vpos].EndEdit();

					sEmp = dv3[i][bv.axad(20014)].ToString().Trim();
					dTotal = 0;
					i--;
				}
			}
		}

		private void myCollArray5()
		{
			double dComm = 0;
			double dPct = 0;
			double dLess = 0;
			double dMax = 0;
			double dSales = 0;

			bool ipb = (bool)dv4[0][bv.axad(112676)];
			bool ico = (bool)dv4[0][bv.axad(113534)];
			// bByGroup sends the minimum check to the employee's whole sales table total instead
			// of the row's own amount.
			bool bByGroup = (bool)dv4[0][bv.axad(112683)];

			double[] dAmtLvl = new double[10];
			double[] dPctLvl = new double[10];
			string idAmt, idPct;

			int iLvl = 0;

			// Tiers are applied only to the rows this filter selects, which follows the
			// per-employee totals added by myCollArray4.
			dv3.RowFilter = bv.axad(630191);

			for (int i = 0; i < 10; i++)
			{
				iLvl = i + 1;
				idAmt = bv.axad(594039) + iLvl.ToString();

				try
				{
					dAmtLvl[i] = (double)dv4[0][idAmt];
				}
				catch
				{
					dAmtLvl[i] = 0;
				}
			}

			for (int j = 0; j < 10; j++)
			{
				iLvl = j + 1;
				idPct = bv.axad(114144) + iLvl.ToString();

				try
				{
					dPctLvl[j] = (double)dv4[0][idPct];
				}
				catch
				{
					dPctLvl[j] = 0;
				}
			}

			try
			{
				dLess = (double)dv4[0][bv.axad(113027)];
			}
			catch{ }
			try
			{
				dMax = (double)dv4[0][bv.axad(113081)];
			}
			catch{ }

			double dLimit;
			double dGroupSales = 0;
			string sEmp = "";
			string sFilter = "";

			for (int k = 0; k < dv3.Count; k++)
			{
				dLimit = 0;
				sEmp = dv3[k][bv.axad(20014)].ToString().Trim();
				try
				{
					dSales = (double)dv3[k][bv.axad(111530)];
				}
				catch{ }

				bool bBelowMin = false;
				// Only with ico set and bByGroup clear are the minimum and maximum applied to the
				// row's own sales. In every other case the minimum is tested against the sum
				// computed over the employee's rows in the SalesRecord table, ignoring dv3's
				// filter, and the maximum is not applied to the sales.
				if (ico && !bByGroup)
				{
					if (dSales < dLess && dLess > 0) bBelowMin = true;
					else if (dSales > dMax && dMax > 0) dSales = dMax;
				}
				else
				{
					// The filter string is built by wrapping the employee code in fixed text, and
					// dtv.Table is the same SalesRecord table that dv3 views.
					sFilter = bv.axad(629855) + sEmp + bv.axad(5791);
					dGroupSales = (double)dtv.Table.Compute(bv.axad(629884), sFilter);
					if (dGroupSales < dLess && dLess > 0) bBelowMin = true;
				}

				if (bBelowMin)
				{
					dComm = 0;
				}
				else
				{
					dLimit = 0;
					if (ipb)
					{
						for (int i = 0; i < 10; i++)
						{
							if (dAmtLvl[i] > 0)
							{
								if (dSales > dLimit && dSales <= dAmtLvl[i])
								{
									dPct = dPctLvl[i];
									break;
								}
								if (dSales > dAmtLvl[i]) dPct = dPctLvl[i];
							}
							else
							{
								dPct = dPctLvl[i - 1];
								break;
							}
							dLimit = dAmtLvl[i];
						}
						// The tier walk and the banded sums below work the same way as in
						// myCollArray2, for example 3000 against bounds 1000 and 5000 at 1% and 2%
						// gives 60 in single-tier mode and 50 in banded mode.
						dComm = Math.Round(dSales * dPct / 100, FrmMain.piDecimal, FrmMain.pMRound);
					}
					else
					{
						double dRemain = dSales;
						dLimit = 0;
						dComm = 0;
						for (int i = 0; i < 10; i++)
						{
							if (dAmtLvl[i] > 0)
							{
								if (dRemain >= dAmtLvl[i] - dLimit)
								{
									if (i <= 8)
									{
										if (dRemain < dAmtLvl[i] - dLimit)
										{
											dComm += Math.Round(dRemain * dPctLvl[i] / 100, 2);
											break;
										}
										dComm += Math.Round((dAmtLvl[i] - dLimit) * dPctLvl[i] / 100, 2);
										dRemain -= dAmtLvl[i] - dLimit;
										dLimit = dAmtLvl[i];
										continue;
									}
									dComm += Math.Round(dRemain * dPctLvl[i] / 100, 2);
									continue;
								}
								dComm += Math.Round(dRemain * dPctLvl[i] / 100, 2);
								break;
							}
							dComm += Math.Round(dRemain * dPctLvl[i - 1] / 100, 2);
							break;
						}
					}

					if (!ico)
					{
						if (dComm < dLess && dLess > 0) dComm = 0;
						else if (dComm > dMax && dMax > 0) dComm = dMax;
					}
				}

				dv3[k][bv.axad(114144)] = dComm;
				dv3[k][bv.axad(113040)] = 0;
				dv3[k].EndEdit();
			}
		}

		private void FindDataSum()
		{
			// Reloads both grids for the chosen month without changing stored data. dv3 is cleared
			// through its table first so the load does not add to old rows.
			int icount = dv3.Count;
			int i = 0;
			if (icount > i) dv3.Table.Clear();

			DateTime dtdate = dtpStart.Value.Date;
			int iday = dtdate.Day - 1;
			DateTime dt = DateTime.Parse(dtdate.AddDays(iday*-1).ToShortDateString());

			// The summary query depends on the scheme type. If iCtype matches none of the three
			// types, myCommand2 keeps whatever text it held before.
			if (iCtype == bv.axad(4624)) myCommand2.CommandText = bv.axad(629865);
			else if (iCtype == bv.axad(18218)) myCommand2.CommandText = bv.axad(630773);
			else if (iCtype == bv.axad(18216)) myCommand2.CommandText = bv.axad(629100);

			myCommand2.Parameters[bv.axad(40266)].Value = dt;
			myCommand2.Parameters[bv.axad(344698)].Value = dt.AddMonths(1);

			if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed) FrmMain.ConnectionStd.Open();
			// The reader opens outside the try, so a query error reaches the caller. The button
			// handlers show it.
			Reader = myCommand2.ExecuteReader();
			try
			{
				myDataSet2.SalesRecord.Load(Reader);
			}
			catch{ }
			// The reader is closed explicitly because the connection is still needed for the
			// detail query below.
			Reader.Close();

			// The detail rows are reloaded from a separate query, so the adjustments FindComm made
			// in dv1 are replaced by the stored values.
			if (dv1.Count > 0) dv1.Table.Clear();

			myCommand1.CommandText = bv.axad(628971);
			myCommand1.Parameters[bv.axad(40266)].Value = dt;
			myCommand1.Parameters[bv.axad(344698)].Value = dt.AddMonths(1);
			try
			{
				myDataSet2.SalesRecordDetail.Load(myCommand1.ExecuteReader());
			}
			catch{ }
			FrmMain.ConnectionStd.Close();
		}

		private void PrintReport()
		{
			// With nothing chosen in cbbType there is no report to build, so the request is
			// ignored.
			if (cbbType.SelectedIndex == -1) return;

			Cursor.Current = Cursors.WaitCursor;

			// The report is created only when the chosen name differs from the last one, and that
			// choice is also saved as the form's last report.
			if (lastReport != cbbType.Text)
			{
				lastReport = cbbType.Text;
				myFunc.SaveLastReport(this.Text + bv.axad(85031), cbbType.Text);
				rep = new RepAccount();
				myFunc.CreateReport(rep, int.Parse(cbbType.SelectedValue.ToString()));
			}

			// Descriptions are filled in just before each print so that both data sources carry
			// them.
			FillDescription();

			// The report's Tag decides its data source: a Tag equal to the commission column name
			// binds it to dv3, and any other Tag binds it to dv1.
			string sTag = rep.Tag.ToString();
			if (sTag == bv.axad(114144))
			{
				rep.DataSource = dv3;
				rep.DataMember = dv3.Table.TableName;
			}
			else
			{
				rep.DataSource = dv1;
				rep.DataMember = dv1.Table.TableName;
			}
			rep.lblMonth.Text = FrmMain.GetMonth(dtpStart.Value.Month, FrmMain.psLanguage);

			ReportPrintTool printTool = new ReportPrintTool(rep);
			rep.CreateDocument(false);

			// Print opens the printer dialog after restoring the cursor, while preview opens the
			// preview window; the print tool is disposed after either one.
			if (PrintB)
			{
				Cursor.Current = Cursors.Default;
				printTool.PrintDialog();
			}
			else printTool.ShowPreviewDialog();

			printTool.Dispose();
		}

		private void FillDescription()
		{
			for (int i = 0; i < dv3.Count; i++)
			{
				// Rows with a blank employee code are skipped; each other row gets its description
				// from m_AL1 through FrmMain.GetDescription.
				if (string.IsNullOrEmpty(dv3[i][bv.axad(20014)].ToString().Trim())) continue;

				dv3[i][bv.axad(112707)] = FrmMain.GetDescription(dv3[i][bv.axad(20014)].ToString().Trim(), m_AL1);
				dv3[i].EndEdit();
			}

			for (int j = 0; j < dv1.Count; j++)
			{
				if (string.IsNullOrEmpty(dv1[j][bv.axad(20014)].ToString().Trim())) continue;

				dv1[j][bv.axad(112707)] = FrmMain.GetDescription(dv1[j][bv.axad(20014)].ToString().Trim(), m_AL1);
				dv1[j].EndEdit();
			}
		}

		private void TabPageCommon(object sender, PaintEventArgs e)
		{
			myFunc.PaintTab(sender, e);
		}

		private void gridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			// Only the group panel menu gets the extra item, and the menu is kept in the item's
			// Tag.
			if (e.MenuType == GridMenuType.Group)
			{
				DevExpress.XtraGrid.Menu.GridViewGroupPanelMenu ssmnu = e.Menu as DevExpress.XtraGrid.Menu.GridViewGroupPanelMenu;

				DevExpress.Utils.Menu.DXMenuItem itemClearSorting = new DevExpress.Utils.Menu.DXMenuItem(bv.axad(36967),
					new EventHandler(rowsClearSorting_Click));
				itemClearSorting.Tag = e.Menu;

				ssmnu.Items.Add(itemClearSorting);
			}
		}

		private void rowsClearSorting_Click(object sender, EventArgs e)
		{
			DevExpress.Utils.Menu.DXMenuItem item = sender as DevExpress.Utils.Menu.DXMenuItem;
			object box = item.Tag;

			// The snapshot to restore follows the selected tab. Each stream is rewound before
			// reading and again after, so later restores also read it from its start.
			switch (tabControl1.SelectedIndex)
			{
				case 0 :
				{
					rd_Layout1.Seek(0, System.IO.SeekOrigin.Begin);
					gridViewReport.RestoreLayoutFromStream(rd_Layout1);
					rd_Layout1.Seek(0, System.IO.SeekOrigin.Begin);
					break;
				}
				case 1 :
				{
					rd_Layout2.Seek(0, System.IO.SeekOrigin.Begin);
					gridViewRep.RestoreLayoutFromStream(rd_Layout2);
					rd_Layout2.Seek(0, System.IO.SeekOrigin.Begin);
					break;
				}
				default :
				{
					break;
				}
			}
		}

		private void FrmFuncFqSetup_SizeChanged(object sender, System.EventArgs e)
		{
			// Also wired to Shown. When the font setting has changed, the saved control sizes are
			// reapplied relative to the designer size captured in the constructor.
			if (FrmMain.pbFontChange) myFunc.ControlsSizeGet(this, FormWidth, FormHeight);
			// Clears any text selection in the combo box.
			cbbType.Select(0, 0);
		}

		private const int WM_SYSCOMMAND = 0x0112;
		private const int SC_MAXIMIZE = 0xF030;
		private const int SC_RESTORE = 0xF120;

		protected override void WndProc(ref System.Windows.Forms.Message m)
		{            
			// Windows uses the low four bits of a system command's WParam internally, so the value
			// is masked with 0xFFF0 before it is compared with SC_RESTORE and SC_MAXIMIZE.
			if (m.Msg == WM_SYSCOMMAND)
			{
				// Check di WParam untuk perintah system-nya
				if ((((int)m.WParam & 0xFFF0) == SC_RESTORE) || (((int)m.WParam & 0xFFF0) == SC_MAXIMIZE))
				{
					// Restore clears the main form's maximized flag and maximize sets it;
					// FrmFuncFaqSetup_Load reads this flag when later child forms open.
					FrmMain.pbIsMaximized = false;

					if (((int)m.WParam & 0xFFF0) == SC_MAXIMIZE) 
						FrmMain.pbIsMaximized = true;
				}
			}

			base.WndProc(ref m);
		}
	}
}
