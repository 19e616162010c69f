/*
 * A sales history window over a date range. The user picks From and To dates and clicks the
 * calculate button; FrmOpen then fills DS1's SalesDetail1 table from the ODBC command that
 * UserDefine built once at load, and the grid shows that table through DtView with group and
 * footer sums. The check box narrows DtView with a row filter, and the status bar count is
 * refreshed after each fill and each filter change. Toolbar commands from the main form arrive as
 * paired BackColorChanged events and lead to print, preview, report editing, report deletion or
 * Excel export. UserDefine must run before FrmOpen, because FrmOpen sets the date parameters by
 * name and only UserDefine adds them.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using static LorveNia.LorveNiaEnum;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace LorveNia
{
	public class FrmSalesCSHis : MDIForm
	{
		/// <summary>
		/// Report definition built by Report or ReportEdit; Report keeps reusing it while the
		/// selected report name still equals _szReportHead.
		/// </summary>
		private RepInventory sRep;
		/// <summary>
		/// Built once by UserDefine; each FrmOpen changes only its two date values and runs it
		/// again.
		/// </summary>
		private OdbcCommand SQLACountF = new OdbcCommand();
		private ToolTip ToolTip1;
		private System.Drawing.Color _BackColor;
		/// <summary>
		/// Flipped by every BackColorChanged; when true, the next event runs the pending toolbar
		/// action.
		/// </summary>
		private bool _bFirst;
		/// <summary>
		/// Set by the Print or Preview case just before Report: true opens the print dialog, false
		/// opens the preview.
		/// </summary>
		private bool _bPrint;
		/// <summary>
		/// Base size captured in the constructor and handed to the layout save, restore and rescale
		/// helpers.
		/// </summary>
		private int _iHeight;
		private int _iWidth;
		private DialogResult _lResult;
		private RefreshToolbarText _lTbr;
		private string _szFormHead = "";
		/// <summary>
		/// Name of the report that sRep was last built from; ReportEdit clears it, so the next
		/// Report rebuilds the definition.
		/// </summary>
		private string _szReportHead;
		/// <summary>
		/// AL1 is bound to the report combo, and AL2 is a copy used while AL1 is refilled; AL3 and
		/// AL4 feed the two lookup columns.
		/// </summary>
		private ArrayList AL1 = new ArrayList();
		private ArrayList AL2 = new ArrayList();
		private ArrayList AL3 = new ArrayList();
		private ArrayList AL4 = new ArrayList();
		private Button Btn_Calculate;
		/// <summary>
		/// Report type key, set at load; it is used to refill the report list and is passed to the
		/// designer.
		/// </summary>
		private string ComType = "";
		private dsInventory DS1;
		/// <summary>
		/// The grid binds to this view over DS1.SalesDetail1; its RowFilter and Count drive the
		/// check box and the record count.
		/// </summary>
		private DataView DtView;
		private CheckBox Chk_Auth;
		private Label label11;
		private Label label14;
		private DateTimePicker DTm_From;
		private DateTimePicker DTm_To;
		private GeneralPurpose GS = new GeneralPurpose();
		private HelpProvider HelpProvider1;
		private ComboBox Lookup_Report;
		private SplitContainerControl splitContainerControl1;
		private GridControl gridControl1;
		private GridView gridView1;
		private GridColumn gridColumn1;
		private GridColumn gridColumn2;
		private GridColumn gridColumn3;
		private GridColumn gridColumn4;
		private GridColumn gridColumn5;
		private GridColumn gridColumn6;
		private GridColumn gridColumn7;
		private GridColumn gridColumn8;
		private GridColumn gridColumn9;
		private GridColumn gridColumn10;
		private GridColumn gridColumn11;
		private GridColumn gridColumn12;
		private GridColumn gridColumn13;
		private GridColumn gridColumn14;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
		private GridColumn GC_GroupCode;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
		private Container components;
		/// <summary>
		/// Grid layout snapshot taken at load and read back by "Restore Layout"; Dispose releases
		/// it.
		/// </summary>
		private MemoryStream TmpPelmeDexStrmG = new MemoryStream();



		public FrmSalesCSHis()
		{
			// LoadLabel writes captions into controls created here, so it has to come after this
			// call.
			InitializeComponent();
			ToolTip1 = new ToolTip();
			LoadLabel();
			BackColor = FrmMain.pcSkillColor;
			// The base size is taken after the designer has set ClientSize.
			_iWidth = Width;
			_iHeight = Height;
			HelpProvider1.HelpNamespace = FrmMain.pszHelpFile;
			// These three count columns use the main form's number format.
			gridColumn8.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			gridColumn11.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			gridColumn12.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			// Every summary and group total takes its format from gridColumn8's summary, so
			// changing that one format changes them all.
			gridColumn8.SummaryItem.DisplayFormat = gridColumn8.SummaryItem.DisplayFormat;
			gridColumn11.SummaryItem.DisplayFormat = gridColumn8.SummaryItem.DisplayFormat;
			gridColumn12.SummaryItem.DisplayFormat = gridColumn8.SummaryItem.DisplayFormat;
			// GroupSummary entries 0 to 2 are the three count sums; entry 3, the amount sum, keeps
			// its own currency format.
			gridView1.GroupSummary[0].DisplayFormat = gridColumn8.SummaryItem.DisplayFormat;
			gridView1.GroupSummary[1].DisplayFormat = gridColumn8.SummaryItem.DisplayFormat;
			gridView1.GroupSummary[2].DisplayFormat = gridColumn8.SummaryItem.DisplayFormat;
		}



		/// <summary>
		/// Releases the layout stream together with the designer components.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				TmpPelmeDexStrmG.Dispose();
				if (components != null)
					components.Dispose();
			}

			base.Dispose(disposing);
		}



		/// <summary>
		/// Creates and places the controls, binds the grid to DtView, sets four group sums and four
		/// footer sums, and wires the button, check box, popup menu and form events. Shown is
		/// routed to the same handler as SizeChanged.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new ComponentResourceManager(typeof (FrmSalesCSHis));
			HelpProvider1 = new HelpProvider();
			DS1 = new dsInventory();
			DtView = new DataView();
			Btn_Calculate = new Button();
			Chk_Auth = new CheckBox();
			label11 = new Label();
			label14 = new Label();
			DTm_From = new DateTimePicker();
			DTm_To = new DateTimePicker();
			Lookup_Report = new ComboBox();
			splitContainerControl1 = new SplitContainerControl();
			gridControl1 = new GridControl();
			gridView1 = new GridView();
			gridColumn1 = new GridColumn();
			gridColumn2 = new GridColumn();
			gridColumn3 = new GridColumn();
			gridColumn4 = new GridColumn();
			gridColumn8 = new GridColumn();
			gridColumn5 = new GridColumn();
			gridColumn6 = new GridColumn();
			gridColumn11 = new GridColumn();
			gridColumn12 = new GridColumn();
			gridColumn7 = new GridColumn();
			gridColumn9 = new GridColumn();
			gridColumn10 = new GridColumn();
			gridColumn13 = new GridColumn();
			GC_GroupCode = new GridColumn();
			repositoryItemLookUpEdit1 = new RepositoryItemLookUpEdit();
			gridColumn14 = new GridColumn();
			repositoryItemLookUpEdit2 = new RepositoryItemLookUpEdit();
			((ISupportInitialize) (DS1)).BeginInit();
			((ISupportInitialize) (DtView)).BeginInit();
			((ISupportInitialize) (splitContainerControl1)).BeginInit();
			splitContainerControl1.SuspendLayout();
			((ISupportInitialize) (gridControl1)).BeginInit();
			((ISupportInitialize) (gridView1)).BeginInit();
			((ISupportInitialize) (repositoryItemLookUpEdit1)).BeginInit();
			((ISupportInitialize) (repositoryItemLookUpEdit2)).BeginInit();
			SuspendLayout();
			// 
			// DS1
			// 
			DS1.DataSetName = "dsInventory";
			DS1.Locale = new System.Globalization.CultureInfo("en-US");
			DS1.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
			// 
			// DtView
			// 
			DtView.Table = DS1.SalesDetail1;
			// 
			// Btn_Calculate
			// 
			Btn_Calculate.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			Btn_Calculate.FlatStyle = FlatStyle.Flat;
			Btn_Calculate.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			Btn_Calculate.Image = ((System.Drawing.Image) (resources.GetObject("Btn_Calculate.Image")));
			Btn_Calculate.Location = new System.Drawing.Point(552, 9);
			Btn_Calculate.MaximumSize = new System.Drawing.Size(29, 24);
			Btn_Calculate.Name = "Btn_Calculate";
			Btn_Calculate.Size = new System.Drawing.Size(29, 24);
			Btn_Calculate.TabIndex = 9;
			Btn_Calculate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			Btn_Calculate.UseVisualStyleBackColor = false;
			Btn_Calculate.Click += new EventHandler(Btn_Calculate_Click);
			// 
			// Chk_Auth
			// 
			Chk_Auth.Location = new System.Drawing.Point(296, 42);
			Chk_Auth.Name = "Chk_Auth";
			Chk_Auth.Size = new System.Drawing.Size(135, 26);
			Chk_Auth.TabIndex = 17;
			Chk_Auth.Text = "Chk_Auth";
			Chk_Auth.UseVisualStyleBackColor = true;
			Chk_Auth.CheckedChanged += new EventHandler(Chk_Auth_CheckedChanged);
			// 
			// label11
			// 
			label11.BackColor = System.Drawing.Color.Transparent;
			label11.Location = new System.Drawing.Point(60, 11);
			label11.Name = "label11";
			label11.Size = new System.Drawing.Size(82, 20);
			label11.TabIndex = 62;
			label11.Text = "From";
			label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label14
			// 
			label14.BackColor = System.Drawing.Color.Transparent;
			label14.Location = new System.Drawing.Point(315, 12);
			label14.Name = "label14";
			label14.Size = new System.Drawing.Size(65, 20);
			label14.TabIndex = 63;
			label14.Text = "To";
			label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// DTm_From
			// 
			DTm_From.Location = new System.Drawing.Point(148, 10);
			DTm_From.Name = "DTm_From";
			DTm_From.Size = new System.Drawing.Size(161, 26);
			DTm_From.TabIndex = 64;
			// 
			// DTm_To
			// 
			DTm_To.Location = new System.Drawing.Point(386, 10);
			DTm_To.Name = "DTm_To";
			DTm_To.Size = new System.Drawing.Size(158, 26);
			DTm_To.TabIndex = 65;
			// 
			// Lookup_Report
			// 
			Lookup_Report.DisplayMember = "Name";
			Lookup_Report.DropDownWidth = 250;
			Lookup_Report.ForeColor = System.Drawing.Color.Blue;
			Lookup_Report.Location = new System.Drawing.Point(447, 40);
			Lookup_Report.Name = "Lookup_Report";
			Lookup_Report.Size = new System.Drawing.Size(134, 26);
			Lookup_Report.TabIndex = 66;
			Lookup_Report.TabStop = false;
			Lookup_Report.Text = "Lookup_Report";
			Lookup_Report.ValueMember = "ID";
			// 
			// splitContainerControl1
			// 
			splitContainerControl1.Dock = DockStyle.Fill;
			splitContainerControl1.Horizontal = false;
			splitContainerControl1.Location = new System.Drawing.Point(0, 0);
			splitContainerControl1.Name = "splitContainerControl1";
			// 
			// splitContainerControl1.Panel1
			// 
			splitContainerControl1.Panel1.Controls.Add(Lookup_Report);
			splitContainerControl1.Panel1.Controls.Add(DTm_To);
			splitContainerControl1.Panel1.Controls.Add(Btn_Calculate);
			splitContainerControl1.Panel1.Controls.Add(DTm_From);
			splitContainerControl1.Panel1.Controls.Add(Chk_Auth);
			splitContainerControl1.Panel1.Controls.Add(label14);
			splitContainerControl1.Panel1.Controls.Add(label11);
			splitContainerControl1.Panel1.Text = "Panel1";
			// 
			// splitContainerControl1.Panel2
			// 
			splitContainerControl1.Panel2.Controls.Add(gridControl1);
			splitContainerControl1.Panel2.Text = "Panel2";
			splitContainerControl1.Size = new System.Drawing.Size(677, 373);
			splitContainerControl1.SplitterPosition = 74;
			splitContainerControl1.TabIndex = 67;
			splitContainerControl1.Text = "splitContainerControl1";
			// 
			// gridControl1
			// 
			gridControl1.DataSource = DtView;
			gridControl1.Dock = DockStyle.Fill;
			gridControl1.Location = new System.Drawing.Point(0, 0);
			gridControl1.MainView = gridView1;
			gridControl1.Name = "gridControl1";
			gridControl1.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemLookUpEdit1, repositoryItemLookUpEdit2 });
			gridControl1.Size = new System.Drawing.Size(677, 293);
			gridControl1.TabIndex = 0;
			gridControl1.ViewCollection.AddRange(new BaseView[] { gridView1 });
			// 
			// gridView1
			// 
			gridView1.Columns.AddRange(new GridColumn[] { gridColumn1, gridColumn2, gridColumn3, gridColumn4, gridColumn8, gridColumn5, gridColumn6, gridColumn11, gridColumn12, gridColumn7, gridColumn9,
                gridColumn10, gridColumn13, GC_GroupCode, gridColumn14 });
			gridView1.GridControl = gridControl1;
			gridView1.GroupSummary.AddRange(new GridSummaryItem[] { new GridGroupSummaryItem(SummaryItemType.Sum, "ButtonCollect", gridColumn8, ""), new GridGroupSummaryItem(SummaryItemType.Sum, "CNCollect", gridColumn11, ""), new GridGroupSummaryItem(SummaryItemType.Sum, "PCSCollect", gridColumn12, ""), new GridGroupSummaryItem(SummaryItemType.Sum, "AmtCollect", gridColumn13, "{0:$ #,##0;-$ #,##0}") });
			gridView1.Name = "gridView1";
			gridView1.OptionsBehavior.Editable = false;
			gridView1.OptionsView.ShowFooter = true;
			gridView1.PopupMenuShowing += new PopupMenuShowingEventHandler(gridView1_PopupMenuShowing);
			// 
			// gridColumn1
			// 
			gridColumn1.Caption = "gridColumn1";
			gridColumn1.FieldName = "Barcode";
			gridColumn1.Name = "gridColumn1";
			gridColumn1.Visible = true;
			gridColumn1.VisibleIndex = 0;
			// 
			// gridColumn2
			// 
			gridColumn2.Caption = "gridColumn2";
			gridColumn2.DisplayFormat.FormatString = "G13";
			gridColumn2.DisplayFormat.FormatType = FormatType.DateTime;
			gridColumn2.FieldName = "StyleCode";
			gridColumn2.Name = "gridColumn2";
			gridColumn2.Visible = true;
			gridColumn2.VisibleIndex = 1;
			// 
			// gridColumn3
			// 
			gridColumn3.Caption = "gridColumn3";
			gridColumn3.FieldName = "StyleDescription";
			gridColumn3.Name = "gridColumn3";
			gridColumn3.Visible = true;
			gridColumn3.VisibleIndex = 2;
			// 
			// gridColumn4
			// 
			gridColumn4.Caption = "gridColumn4";
			gridColumn4.FieldName = "Name";
			gridColumn4.Name = "gridColumn4";
			gridColumn4.Visible = true;
			gridColumn4.VisibleIndex = 3;
			gridColumn4.Width = 175;
			// 
			// gridColumn8
			// 
			gridColumn8.Caption = "gridColumn8";
			gridColumn8.DisplayFormat.FormatType = FormatType.Numeric;
			gridColumn8.FieldName = "ButtonCollect";
			gridColumn8.GroupFormat.FormatType = FormatType.Numeric;
			gridColumn8.ImageAlignment = System.Drawing.StringAlignment.Far;
			gridColumn8.Name = "gridColumn8";
			gridColumn8.SummaryItem.SummaryType = SummaryItemType.Sum;
			gridColumn8.Visible = true;
			gridColumn8.VisibleIndex = 4;
			// 
			// gridColumn5
			// 
			gridColumn5.Caption = "gridColumn5";
			gridColumn5.DisplayFormat.FormatString = "$ #,##0;-$ #,##0";
			gridColumn5.DisplayFormat.FormatType = FormatType.Numeric;
			gridColumn5.FieldName = "UnitP";
			gridColumn5.ImageAlignment = System.Drawing.StringAlignment.Far;
			gridColumn5.Name = "gridColumn5";
			gridColumn5.Visible = true;
			gridColumn5.VisibleIndex = 5;
			// 
			// gridColumn6
			// 
			gridColumn6.Caption = "gridColumn6";
			gridColumn6.FieldName = "UnitA";
			gridColumn6.Name = "gridColumn6";
			gridColumn6.Visible = true;
			gridColumn6.VisibleIndex = 6;
			// 
			// gridColumn11
			// 
			gridColumn11.Caption = "gridColumn11";
			gridColumn11.DisplayFormat.FormatType = FormatType.Numeric;
			gridColumn11.FieldName = "CNCollect";
			gridColumn11.GroupFormat.FormatType = FormatType.Numeric;
			gridColumn11.ImageAlignment = System.Drawing.StringAlignment.Far;
			gridColumn11.Name = "gridColumn11";
			gridColumn11.SummaryItem.SummaryType = SummaryItemType.Sum;
			gridColumn11.Visible = true;
			gridColumn11.VisibleIndex = 7;
			// 
			// gridColumn12
			// 
			gridColumn12.Caption = "gridColumn12";
			gridColumn12.DisplayFormat.FormatType = FormatType.Numeric;
			gridColumn12.FieldName = "PCSCollect";
			gridColumn12.GroupFormat.FormatType = FormatType.Numeric;
			gridColumn12.ImageAlignment = System.Drawing.StringAlignment.Far;
			gridColumn12.Name = "gridColumn12";
			gridColumn12.SummaryItem.SummaryType = SummaryItemType.Sum;
			gridColumn12.Visible = true;
			gridColumn12.VisibleIndex = 8;
			// 
			// gridColumn7
			// 
			gridColumn7.Caption = "gridColumn7";
			gridColumn7.FieldName = "Size";
			gridColumn7.Name = "gridColumn7";
			gridColumn7.Visible = true;
			gridColumn7.VisibleIndex = 9;
			gridColumn7.Width = 175;
			// 
			// gridColumn9
			// 
			gridColumn9.Caption = "gridColumn9";
			gridColumn9.DisplayFormat.FormatString = "G13";
			gridColumn9.DisplayFormat.FormatType = FormatType.DateTime;
			gridColumn9.FieldName = "ReorderQTY";
			gridColumn9.Name = "gridColumn9";
			gridColumn9.Visible = true;
			gridColumn9.VisibleIndex = 10;
			// 
			// gridColumn10
			// 
			gridColumn10.Caption = "gridColumn10";
			gridColumn10.FieldName = "UnitCost";
			gridColumn10.Name = "gridColumn10";
			gridColumn10.Visible = true;
			gridColumn10.VisibleIndex = 11;
			// 
			// gridColumn13
			// 
			gridColumn13.Caption = "gridColumn13";
			gridColumn13.DisplayFormat.FormatString = "$ #,##0;-$ #,##0";
			gridColumn13.DisplayFormat.FormatType = FormatType.Numeric;
			gridColumn13.FieldName = "AmtCollect";
			gridColumn13.GroupFormat.FormatString = "$ #,##0;-$ #,##0";
			gridColumn13.GroupFormat.FormatType = FormatType.Numeric;
			gridColumn13.ImageAlignment = System.Drawing.StringAlignment.Far;
			gridColumn13.Name = "gridColumn13";
			gridColumn13.OptionsColumn.ShowInCustomizationForm = false;
			gridColumn13.SummaryItem.DisplayFormat = "{0:$ #,##0;-$ #,##0}";
			gridColumn13.SummaryItem.SummaryType = SummaryItemType.Sum;
			gridColumn13.Visible = true;
			gridColumn13.VisibleIndex = 12;
			// 
			// GC_GroupCode
			// 
			GC_GroupCode.Caption = "GC_GroupCode";
			GC_GroupCode.ColumnEdit = repositoryItemLookUpEdit1;
			GC_GroupCode.FieldName = "DescriptionCode";
			GC_GroupCode.Name = "GC_GroupCode";
			GC_GroupCode.Visible = true;
			GC_GroupCode.VisibleIndex = 13;
			GC_GroupCode.Width = 110;
			// 
			// repositoryItemLookUpEdit1
			// 
			repositoryItemLookUpEdit1.AutoHeight = false;
			repositoryItemLookUpEdit1.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			repositoryItemLookUpEdit1.DisplayMember = "Name";
			repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
			repositoryItemLookUpEdit1.NullText = "";
			repositoryItemLookUpEdit1.ValueMember = "ID";
			// 
			// gridColumn14
			// 
			gridColumn14.Caption = "gridColumn14";
			gridColumn14.ColumnEdit = repositoryItemLookUpEdit2;
			gridColumn14.FieldName = "SubCode";
			gridColumn14.Name = "gridColumn14";
			gridColumn14.Visible = true;
			gridColumn14.VisibleIndex = 14;
			// 
			// repositoryItemLookUpEdit2
			// 
			repositoryItemLookUpEdit2.AutoHeight = false;
			repositoryItemLookUpEdit2.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			repositoryItemLookUpEdit2.DisplayMember = "Name";
			repositoryItemLookUpEdit2.Name = "repositoryItemLookUpEdit2";
			repositoryItemLookUpEdit2.NullText = "";
			repositoryItemLookUpEdit2.ValueMember = "ID";
			// 
			// FrmSalesCSHis
			// 
			AcceptButton = Btn_Calculate;
			AutoScaleMode = AutoScaleMode.Inherit;
			BackColor = System.Drawing.SystemColors.ControlLightLight;
			ClientSize = new System.Drawing.Size(677, 373);
			Controls.Add(splitContainerControl1);
			DoubleBuffered = true;
			Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (222)));
			HelpProvider1.SetHelpKeyword(this, "");
			HelpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
			Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
			Name = "FrmSalesCSHis";
			HelpProvider1.SetShowHelp(this, true);
			StartPosition = FormStartPosition.Manual;
			Tag = ", 1";
			Text = "Consigment Sales ";
			Closing += new CancelEventHandler(FrmSalesCSHis_Closing);
			Load += new EventHandler(FrmSalesCSHis_Load);
			Shown += new EventHandler(FrmSalesCSHis_Resize);
			BackColorChanged += new EventHandler(FrmSalesCSHis_BackColorChanged);
			Enter += new EventHandler(FrmSalesCSHis_Enter);
			((ISupportInitialize) (DS1)).EndInit();
			((ISupportInitialize) (DtView)).EndInit();
			((ISupportInitialize) (splitContainerControl1)).EndInit();
			splitContainerControl1.ResumeLayout(false);
			((ISupportInitialize) (gridControl1)).EndInit();
			((ISupportInitialize) (gridView1)).EndInit();
			((ISupportInitialize) (repositoryItemLookUpEdit1)).EndInit();
			((ISupportInitialize) (repositoryItemLookUpEdit2)).EndInit();
			ResumeLayout(false);
		}



		/// <summary>
		/// The order matters: lookup lists, period dates, report list, query, lookup bindings,
		/// toolbar, then layout snapshot and registry restore.
		/// </summary>
		private void FrmSalesCSHis_Load(object sender, EventArgs e)
		{
			GS.SetComboBoxData("Sub Code", AL4);
			FrmMain.SetGridViewFont(gridView1);

			var Gpe = new GetPeriodSE();
			// Process is called before each date is read; From takes StartDate and To takes
			// EndDate.
			Gpe.Process("피리오드수정");
			DTm_From.Value = Gpe.StartDate;
			Gpe.Process("피리오드수정");
			DTm_To.Value = Gpe.EndDate;
			GS.SetComboBoxRep("it->sales", AL1);
			ComType = "it->sales";
			// A shallow copy taken before binding, so SetCombo and DeleteReport have a second list
			// to work with.
			AL2 = (ArrayList) AL1.Clone();
			Lookup_Report.DataSource = AL1;
			FrmMain.SetComboBoxData("TA14", AL3);
			UserDefine();
			repositoryItemLookUpEdit1.DataSource = AL3;
			repositoryItemLookUpEdit2.DataSource = AL4;
			Cursor.Current = Cursors.Default;
			_BackColor = BackColor;
			_lTbr = RefreshToolbarText.PrintAndExcel;
			RefreshToolbar(_lTbr);
			// Subscribed only after GetFormState, so size changes made while the saved state is
			// applied do not reach this handler.
			SizeChanged += new EventHandler(FrmSalesCSHis_Resize);
			GS.GetFormState(this);
			// The snapshot is taken before the registry layout is applied, so "Restore Layout"
			// returns to the designer layout.
			SaveReport(false);
			if (FrmMain.pbIsMaximized)
				FrmSalesCSHis_Resize(this, new EventArgs());
			// The amount column is hidden for users without cost rights.
			if (!FrmMain.pbIsCost)
			{
				gridColumn13.Visible = false;
			}
		}



		/// <summary>
		/// Captions are looked up by key through GetWord. The first two columns use different keys
		/// in consignment mode, and gridColumn12 reuses the check box text.
		/// </summary>
		public void LoadLabel()
		{
			_szFormHead = FrmMain.GetWord("20015");
			label11.Text = FrmMain.GetWord("10149");
			label14.Text = FrmMain.GetWord("10153");
			Chk_Auth.Text = FrmMain.GetWord("20921");
			if (FrmMain.pbIsConsignmentNT)
			{
				gridColumn1.Caption = FrmMain.GetWord("10168");
				gridColumn2.Caption = FrmMain.GetWord("10148");
			}
			else
			{
				gridColumn1.Caption = FrmMain.GetWord("90626");
				gridColumn2.Caption = FrmMain.GetWord("69182");
			}
			gridColumn3.Caption = FrmMain.GetWord("10204");
			gridColumn4.Caption = FrmMain.GetWord("10094");
			gridColumn8.Caption = FrmMain.GetWord("36790");
			gridColumn5.Caption = FrmMain.GetWord("9993");
			gridColumn6.Caption = FrmMain.GetWord("9994");
			gridColumn11.Caption = FrmMain.GetWord("36980");
			gridColumn12.Caption = Chk_Auth.Text;
			gridColumn7.Caption = FrmMain.GetWord("10173");
			gridColumn9.Caption = FrmMain.GetWord("10188");
			gridColumn10.Caption = FrmMain.GetWord("20222");
			gridColumn13.Caption = FrmMain.GetWord("18064");
			GC_GroupCode.Caption = FrmMain.GetWord("20014");
			gridColumn14.Caption = FrmMain.GetWord("10140");
			// With font scaling on, the current control sizes are stored against the base width
			// and height.
			if (FrmMain.pbFontChange)
				GS.ControlsSizeSave(this, _iWidth, _iHeight);
		}



		/// <summary>
		/// When the form is activated again, it resends its toolbar mode and shows the current
		/// view's row count.
		/// </summary>
		private void FrmSalesCSHis_Enter(object sender, EventArgs e)
		{
			RefreshToolbar(_lTbr);
			FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ":" + DtView.Count.ToString(FrmMain.pszNumberF);
		}



		/// <summary>
		/// Builds the sales query once, at load time. Users bound to a department who are not
		/// supervisors see only that department; everyone else sees lines whose authority column,
		/// named by pszSalesAuthority, holds Y. Type is 5 in consignment mode and 2 otherwise.
		/// </summary>
		private void UserDefine()
		{
			SQLACountF.Connection = FrmMain.ConnectionStd;
			if (FrmMain.pbIsConsignmentNT)
			{
				// Only this path binds pszDepartmentNo, which becomes the first positional
				// parameter.
				if (FrmMain.pbDepartmentNo && !FrmMain.pbIsSupervisor)
				{
					SQLACountF.CommandText = "SELECT * FROM SalesDetail1V WHERE Department = ? and Type = 5 and ComType = 'it->sales' and " + "SalesDate >= ? and SalesDate < ? order by SalesDate, SalesNo";
					SQLACountF.Parameters.Add("?0", OdbcType.NVarChar).Value = FrmMain.pszDepartmentNo;
				}
				else
				{
					// No department parameter is added on this branch, so the command has only the
					// two date markers.
					SQLACountF.CommandText = "SELECT * FROM SalesDetail1V WHERE Department like '%' and [" + FrmMain.pszSalesAuthority + "] = 'Y' and Type = 5 and ComType = 'it->sales' and " + "SalesDate >= ? and SalesDate < ? order by SalesDate, SalesNo";
				}
			}
			else
			{
				if (FrmMain.pbDepartmentNo && !FrmMain.pbIsSupervisor)
				{
					SQLACountF.CommandText = "SELECT * FROM SalesDetail1V WHERE Department = ? and Type = 2 and ComType = 'it->sales' and " + "SalesDate >= ? and SalesDate < ? order by SalesDate, SalesNo";
					SQLACountF.Parameters.Add("?0", OdbcType.NVarChar).Value = FrmMain.pszDepartmentNo;
				}
				else
				{
					SQLACountF.CommandText = "SELECT * FROM SalesDetail1V WHERE Department like '%' and [" + FrmMain.pszSalesAuthority + "] = 'Y' and Type = 2 and ComType = 'it->sales' and " + "SalesDate >= ? and SalesDate < ? order by SalesDate, SalesNo";
				}
			}
			// These two date parameters are added after any department parameter, so for ODBC's
			// positional "?" markers the order is department, start, end; FrmOpen sets them by
			// name, but their position must match the SQL text.
			SQLACountF.Parameters.Add("?1", OdbcType.DateTime);
			SQLACountF.Parameters.Add("?2", OdbcType.DateTime);
		}



		private void RefreshToolbar(RefreshToolbarText lTbr)
		{
			// The mode is combined with a fixed list of toolbar names; at load the mode is
			// PrintAndExcel.
			GS.RefreshColor(this, lTbr, "Sales,DB_Print,DB_Discount");
		}



		/// <summary>
		/// Setting the parent's colour to another value and then back again forces a
		/// BackColorChanged on the parent.
		/// </summary>
		private void SetColor()
		{
			System.Drawing.Color BackColor = ParentForm.BackColor;
			ParentForm.BackColor = System.Drawing.Color.AliceBlue;
			ParentForm.BackColor = BackColor;
		}



		/// <summary>
		/// Saves the layout, tells the main form to refresh its menu and disable the toolbar, then
		/// disposes of this form.
		/// </summary>
		private void FrmSalesCSHis_Closing(object sender, CancelEventArgs e)
		{
			GS.SaveFormState(this, _iWidth, _iHeight);
			SaveReport(true);
			FrmMain.pbMenu = true;
			FrmMain.pMenuRefresh = MenuRefresh.FunctionSalesCSHis;
			FrmMain.pTbrRefresh = RefreshToolbarText.DisableAll;
			SetColor();
			Dispose();
		}



		/// <summary>
		/// Called with false at load: the current grid layout goes into the memory stream, which
		/// "Restore Layout" reloads later, and then the layout saved in the registry is applied.
		/// Called with true at closing: the layout is only written to the registry.
		/// </summary>
		private void SaveReport(bool bRestore)
		{
			if (bRestore)
			{
				// The key joins the form Text and the grid name, so saving and restoring use the
				// same entry.
				gridView1.SaveLayoutToRegistry("Software\\FensaroG\\" + Text + "" + gridView1.Name);
				return;
			}
			else
			{
				// The stream is rewound before and after writing, so each snapshot starts at
				// offset 0 and ItemClick can read it straight away.
				TmpPelmeDexStrmG.Seek(0, SeekOrigin.Begin);
				gridView1.SaveLayoutToStream(TmpPelmeDexStrmG);
				TmpPelmeDexStrmG.Seek(0, SeekOrigin.Begin);
			}
			gridView1.RestoreLayoutFromRegistry("Software\\FensaroG\\" + Text + "" + gridView1.Name);
		}



		private void gridView1_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			// The "Restore Layout" item is added only to the group panel menu.
			if (e.MenuType != GridMenuType.Group)
				return;
			GridViewGroupPanelMenu menu = e.Menu as GridViewGroupPanelMenu;
			// A new item is built each time the menu opens, and the menu itself is kept in Tag.
			DXMenuItem item = new DXMenuItem("Restore Layout", new EventHandler(ItemClick));
			item.Tag = e.Menu;
			menu.Items.Add(item);
		}



		private void ItemClick(object sender, EventArgs e)
		{
			//restore grid layout
			TmpPelmeDexStrmG.Seek(0, SeekOrigin.Begin);
			gridView1.RestoreLayoutFromStream(TmpPelmeDexStrmG);
			TmpPelmeDexStrmG.Seek(0, SeekOrigin.Begin);
			// Reloading the saved layout can make the amount column visible again, so it is hidden
			// once more for users without cost rights.
			if (!FrmMain.pbIsCost)
			{
				gridColumn13.Visible = false;
			}
		}



		/// <summary>
		/// BackColorChanged is used as a toolbar signal, and each toolbar action raises it twice:
		/// the first call only arms _bFirst and the second runs the action. Setting BackColor back
		/// to _BackColor raises the event again, which re-arms the flag, and that keeps the
		/// pairing.
		/// </summary>
		private void FrmSalesCSHis_BackColorChanged(object sender, EventArgs e)
		{
			if (_bFirst)
			{
				_bFirst = false;
				BackColor = _BackColor;
				// The command is read from the main form's shared field; Clear does nothing here.
				switch (FrmMain.pToolBar)
				{
					case TableMovementText.Print:
						_bPrint = true;
						// Print and Preview do nothing when the view has no rows, including rows
						// removed by the filter.
						if (DtView.Count > 0)
							Report();
						break;
					case TableMovementText.Preview:
						_bPrint = false;
						if (DtView.Count > 0)
							Report();
						break;
					case TableMovementText.ReportEdit:
						// Editing needs a selected report, because ReportEdit parses SelectedValue
						// as the report ID.
						if (Lookup_Report.SelectedIndex != -1)
							ReportEdit();
						break;
					case TableMovementText.ReportDelete:
						// Deletion needs more than one entry, so the list is never emptied.
						if (Lookup_Report.Items.Count > 1)
						{
							_lResult = GS.SendMessageBoxR(ErrorMessageR.Do_you_want_to_delete_report);
							if (_lResult == DialogResult.Yes)
								GS.DeleteReport(AL1, AL2, Lookup_Report);
						}
						break;
					case TableMovementText.Excel:
						FrmMain.ShowExcel(Text, gridControl1, this);
						break;
					case TableMovementText.Clear:
						break;
				}
			}
			else
				_bFirst = true;
		}



		/// <summary>
		/// The count is read after the fill, and the RowFilter survives the reload, so a checked
		/// box still narrows the count.
		/// </summary>
		private void Btn_Calculate_Click(object sender, EventArgs e)
		{
			FrmOpen();
			FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ":" + DtView.Count.ToString(FrmMain.pszNumberF);
		}



		private void FrmSalesCSHis_Resize(object sender, EventArgs e)
		{
			// Rescaling happens only when font scaling is on; the splitter is moved to the bottom
			// edge of the report combo.
			if (FrmMain.pbFontChange)
			{
				GS.ControlsSizeGet(this, _iWidth, _iHeight);
				GS.SetSplitterLocationS(Lookup_Report.Top + Lookup_Report.Height, splitContainerControl1);
				// Clears the text selection in the combo after it is resized.
				Lookup_Report.Select(0, 0);
			}
		}



		/// <summary>
		/// 0x112 is WM_SYSCOMMAND; 0xF030 is maximise and 0xF120 is restore. The shared maximised
		/// flag is updated before normal handling goes on.
		/// </summary>
		protected override void WndProc(ref Message m) //Form toolbar x,m,min
		{
			if (m.Msg == 0x112)
			{
				// The mask drops the low four bits, so WParam 0xF032 gives 0xF030 and counts as
				// maximise; restore sets the flag to false.
				if (((int) m.WParam & 0xFFF0) == 0xF120 || ((int) m.WParam & 0xFFF0) == 0xF030)
				{
					FrmMain.pbIsMaximized = false;
					if (((int) m.WParam & 0xFFF0) == 0xF030)
						FrmMain.pbIsMaximized = true;
				}
			}
			base.WndProc(ref m);
		}



		private void FrmOpen()
		{
			DateTime dtFrom = DTm_From.Value;
			dtFrom = DateTime.Parse(dtFrom.ToShortDateString());
			DateTime dtTo = DTm_To.Value;
			// The picked dates are cut to midnight and the end moves one day on, so the query's
			// "SalesDate < ?" takes in the whole last day: From 3 Mar 15:20, To 5 Mar 09:00 gives
			// the range 3 Mar 00:00 up to, but not including, 6 Mar 00:00.
			dtTo = DateTime.Parse(dtTo.ToShortDateString());
			dtTo = dtTo.AddDays(1);
			SQLACountF.Parameters["?1"].Value = dtFrom;
			SQLACountF.Parameters["?2"].Value = dtTo;
			try
			{
				// Rows from the previous run are removed, so the grid shows only the new range.
				DS1.SalesDetail1.Clear();
			}
			catch
			{
			}
			// The shared connection is opened only if it is closed, and it is closed after the
			// load whether the load succeeded or not.
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
				FrmMain.ConnectionStd.Open();
			try
			{
				// If the query fails, its message is shown, and the table keeps whatever rows the
				// failed load left in it.
				DS1.SalesDetail1.Load(SQLACountF.ExecuteReader());
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
			FrmMain.ConnectionStd.Close();
		}



		private void ReportEdit()
		{
			// Clearing the name makes the next Print or Preview rebuild sRep from the definition
			// that may have just been edited.
			_szReportHead = "";
			Cursor.Current = Cursors.WaitCursor;

			var ds = new DataSet();
			sRep = new RepInventory();
			// SelectedValue holds the report ID from the combo's ID member.
			GS.CreateReport(sRep, int.Parse(Lookup_Report.SelectedValue.ToString()));
			// The designer gets an empty clone of the table, so it sees the column layout without
			// loading the data.
			DataTable dtCr = DtView.Table.Clone();
			ds.Tables.Add(dtCr);
			sRep.DataSource = ds;
			sRep.DataMember = dtCr.TableName;

			ReportDesigner rd = new ReportDesigner();
			// The designer gets the same ID and report type that were used to build the
			// definition.
			rd.iID = int.Parse(Lookup_Report.SelectedValue.ToString());
			rd.szRepType = ComType;
			rd.xrDesignPanel.OpenReport(sRep);
			try
			{
				rd.ShowDialog();
			}
			finally
			{
				// This runs in finally, so the combo is refreshed with any new report name and the
				// designer is disposed even when the dialog throws.
				if (!string.IsNullOrEmpty(rd.szNewName))
					SetCombo(rd.szNewName);
				rd.Dispose();
			}
		}



		private void SetCombo(string Head)
		{
			// The combo is moved to the AL2 copy while AL1 is cleared and refilled, so it is never
			// bound to a list that is being changed.
			Lookup_Report.DataSource = AL2;
			AL1.Clear();
			// The list is refilled from the store, so it picks up a report that was renamed or
			// newly saved.
			GS.SetComboBoxRep(ComType, AL1);
			Lookup_Report.DataSource = AL1;
			// FindString matches the first item that begins with Head; when nothing matches it
			// returns -1 and the combo has no selection.
			Lookup_Report.SelectedIndex = Lookup_Report.FindString(Head);
		}



		private void Report()
		{
			if (Lookup_Report.SelectedIndex == -1)
				return;

			Cursor SaveCursor = Cursors.WaitCursor;
			Cursor.Current = SaveCursor;

			// The report definition is rebuilt only when the selected report name changes;
			// otherwise the cached sRep is reused with the current data.
			if (_szReportHead != Lookup_Report.Text)
			{
				_szReportHead = Lookup_Report.Text;
				// The chosen report name is saved under the form Text with "Rep" appended.
				GS.SaveLastReport(Text + "Rep", Lookup_Report.Text);
				sRep = new RepInventory();
				GS.CreateReport(sRep, int.Parse(Lookup_Report.SelectedValue.ToString()));
			}

			// The view is attached on every call, so a cached report still prints the current rows
			// and filter.
			sRep.DataSource = DtView;
			sRep.DataMember = DtView.Table.TableName;
			// The header shows the dates as picked, not the midnight-adjusted range that the query
			// used.
			sRep.xrDateFrom.Text = DTm_From.Value.ToLongDateString();
			sRep.xrDateTo.Text = DTm_To.Value.ToLongDateString();

			using (ReportPrintTool printTool = new ReportPrintTool(sRep))
			{
				// The document is built before either dialog opens, and the using block disposes
				// the tool once the dialog closes.
				printTool.Report.CreateDocument(false);
				if (_bPrint)
				{
					// The wait cursor is reset only before the print dialog.
					Cursor.Current = Cursors.Default;
					printTool.PrintDialog();
				}
				else
					printTool.ShowPreviewDialog();
			}
		}



		private void Chk_Auth_CheckedChanged(object sender, EventArgs e)
		{
			// Reapplies the filter every time the box is checked or cleared.
			GetChk();
		}



		private void GetChk()
		{
			// "Authorised only" keeps rows whose GroupCode is 'default'; the record count in the
			// status bar then follows the filtered view.
			if (Chk_Auth.Checked)
				DtView.RowFilter = "[GroupCode] = 'default'";
			else
				DtView.RowFilter = "";
			FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ":" + DtView.Count.ToString(FrmMain.pszNumberF);
		}
	}
}
