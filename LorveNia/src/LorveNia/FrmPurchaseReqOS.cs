/*
 * Shows purchase request detail lines whose API, APIRun and Cancel flags are false in a read-only
 * grid, with Qty and BalQty totals. Load fills the lookup lists and the table over the shared
 * FrmMain.ConnectionStd, then restores the saved window state and grid layout. Dragging a row out
 * of the grid marks the window changed and enables only Save and Restore. Toolbar commands arrive
 * as BackColorChanged events, which EnableSave turns into SaveRec, which runs upcmd in one
 * transaction for each row removed from the table, or into ReturnRec, which reloads the table.
 * Closing stores the layout, offers to save, and signals the main window through its BackColor.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;


namespace LorveNia
{
	public class FrmPurchaseReqOS : MDIForm
	{
		/// <summary>
		/// Holds the select that lists the open lines; Load runs it first and ReturnRec reruns it
		/// unchanged.
		/// </summary>
		private OdbcCommand dcmd = new OdbcCommand();
		/// <summary>
		/// Runs once per removed row inside SaveRec's transaction; InitCommands sets its connection
		/// and its two positional parameters.
		/// </summary>
		private OdbcCommand upcmd = new OdbcCommand();
        private GeneralPurpose clssec = new GeneralPurpose();
		private DialogResult resp;
		private ToolTip tooltips;
		private ArrayList LcDepartment = new ArrayList();
        private ArrayList LcReqPerson = new ArrayList();
        private ArrayList LcUnit = new ArrayList();
        private ArrayList LcCurrency = new ArrayList();
		private ArrayList LcProject = new ArrayList();
		private ArrayList LcEmployee = new ArrayList();

		/// <summary>
		/// Read by the Enter handler to keep Save and Restore enabled; ReturnRec clears it.
		/// </summary>
		private bool mbIsFormatMaximized;
		/// <summary>
		/// Serves as SaveRec's success flag for the current batch; SaveRec sets it and showmsg
		/// clears it.
		/// </summary>
		private bool mbIsHomeCurrency;
		/// <summary>
		/// Flips on every BackColorChanged event, so EnableSave acts on every second event.
		/// </summary>
		private bool mbIsNoChg;
		/// <summary>
		/// Set by the first drag through SetChanged; SaveRec, ReturnRec and SaveChanges clear it.
		/// </summary>
		private bool mbIsChg;
        /// <summary>
        /// Set together with mbIsChg on the first drag; SaveChanges does nothing unless it is true.
        /// </summary>
        private bool mbIsRowChg;
		/// <summary>
		/// miWidth and miHeight are passed to the clssec size helpers as the form's reference size.
		/// </summary>
		private int miWidth;
		private int miHeight;
		/// <summary>
		/// The toolbar mode chosen at load; save, reload and Enter return the toolbar to it.
		/// </summary>
		private LorveNiaEnum.RefreshToolbarText miToolBarMode;
		/// <summary>
		/// BackColor captured at load; EnableSave puts it back after each toolbar signal.
		/// </summary>
		private Color npColor;
		private HelpProvider hlp;
		private System.ComponentModel.IContainer components;
		private OdbcCommand myCommand = new OdbcCommand();
		private ArrayList LcItem = new ArrayList();
        private dsCommon dsCommon;
        private GridControl grdgrdPurchaseReqD;
        private GridView grdvgrdPurchaseReqD;
        private GridColumn grdColRowNo;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lueRowNo;
        private GridColumn grdColDepCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lueDepCode;
        private GridColumn grdColDepName;
        private GridColumn grdColReqDate;
        private GridColumn grdColQty;
        private GridColumn grdColBalQty;
        private DataView dvPurchaseReqD;
        private dsInventoryR dsPurchaseReq1;
        private GridColumn grdColCanQty;
        private GridColumn grdColReason;
        private GridColumn grdColEmpCode;
        private GridColumn grdColUnit;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lueUnit;
        private GridColumn grdColCurrency;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lueCurrency;
        private GridColumn grdColPrice;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lueTaxType;
        private GridColumn grdColCancel;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lueJobOrder;
        private GridColumn grdColModel;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lueModel;
        private GridColumn grdColProject;
        private GridColumn grdColDocNo;
        private GridColumn grdColDes;
        private GridColumn grdColLoginNote;
        /// <summary>
        /// The press point of a possible drag, set by dgDown and cleared once a drag starts.
        /// </summary>
        private GridHitInfo hitInfoDown;

        public FrmPurchaseReqOS()
		{
			InitializeComponent();
			tooltips = new ToolTip();
			// LoadLabel needs the grid columns that InitializeComponent has just created.
			LoadLabel();
			BackColor = FrmMain.pcSkillColor;
			// The size is captured after InitializeComponent, so it is the designed client size.
			miWidth = Width;
			miHeight = Height;
			hlp.HelpNamespace = FrmMain.pszHelpFile;
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Web Form Designer generated code

		/// <summary>
		/// Binds the grid to dvPurchaseReqD over PurchaseReqDetail1, makes the view read-only, adds
		/// Sum summaries for Qty and BalQty in the footer and group footers, and wires the form and
		/// mouse events.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPurchaseReqOS));
            this.hlp = new System.Windows.Forms.HelpProvider();
            this.dsCommon = new LorveNia.dsCommon();
            this.grdgrdPurchaseReqD = new DevExpress.XtraGrid.GridControl();
            this.dvPurchaseReqD = new System.Data.DataView();
            this.dsPurchaseReq1 = new LorveNia.dsInventoryR();
            this.grdvgrdPurchaseReqD = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdColRowNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lueRowNo = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.grdColDepCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lueDepCode = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.grdColDepName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColReqDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColBalQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColCanQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColReason = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColEmpCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lueUnit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.grdColCurrency = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lueCurrency = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.grdColPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lueTaxType = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.grdColCancel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lueJobOrder = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.grdColModel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lueModel = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.grdColProject = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColDocNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColDes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColLoginNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dsCommon.BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdgrdPurchaseReqD)).BeginInit();
            this.dvPurchaseReqD.BeginInit();
            this.dsPurchaseReq1.BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvgrdPurchaseReqD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueRowNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueDepCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueCurrency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueTaxType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueJobOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueModel)).BeginInit();
            this.SuspendLayout();
            // 
            // dsCommon
            // 
            this.dsCommon.DataSetName = "dsCommon";
            this.dsCommon.Locale = new System.Globalization.CultureInfo("zh-CN");
            this.dsCommon.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // grdgrdPurchaseReqD
            // 
            this.grdgrdPurchaseReqD.DataSource = this.dvPurchaseReqD;
            this.grdgrdPurchaseReqD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdgrdPurchaseReqD.Location = new System.Drawing.Point(0, 0);
            this.grdgrdPurchaseReqD.MainView = this.grdvgrdPurchaseReqD;
            this.grdgrdPurchaseReqD.Name = "grdgrdPurchaseReqD";
            this.grdgrdPurchaseReqD.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.lueRowNo,
            this.lueDepCode,
            this.lueUnit,
            this.lueCurrency,
            this.lueTaxType,
            this.lueJobOrder,
            this.lueModel});
            this.grdgrdPurchaseReqD.Size = new System.Drawing.Size(775, 426);
            this.grdgrdPurchaseReqD.TabIndex = 5;
            this.grdgrdPurchaseReqD.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvgrdPurchaseReqD});
            // 
            // dvPurchaseReqD
            // 
            this.dvPurchaseReqD.Table = this.dsPurchaseReq1.PurchaseReqDetail1;
            // 
            // dsPurchaseReq1
            // 
            this.dsPurchaseReq1.DataSetName = "dsInventoryR";
            this.dsPurchaseReq1.Locale = new System.Globalization.CultureInfo("zh-TW");
            this.dsPurchaseReq1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // grdvgrdPurchaseReqD
            // 
            this.grdvgrdPurchaseReqD.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdColRowNo,
            this.grdColDepCode,
            this.grdColReqDate,
            this.grdColDepName,
            this.grdColQty,
            this.grdColBalQty,
            this.grdColCanQty,
            this.grdColReason,
            this.grdColEmpCode,
            this.grdColUnit,
            this.grdColCurrency,
            this.grdColPrice,
            this.grdColCancel,
            this.grdColModel,
            this.grdColProject,
            this.grdColDocNo,
            this.grdColLoginNote});
            this.grdvgrdPurchaseReqD.GridControl = this.grdgrdPurchaseReqD;
            this.grdvgrdPurchaseReqD.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.grdvgrdPurchaseReqD.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Qty", this.grdColQty, "{0:n2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "BalQty", this.grdColBalQty, "{0:n2}")});
            this.grdvgrdPurchaseReqD.Name = "grdvgrdPurchaseReqD";
            this.grdvgrdPurchaseReqD.OptionsBehavior.Editable = false;
            this.grdvgrdPurchaseReqD.OptionsBehavior.ReadOnly = true;
            this.grdvgrdPurchaseReqD.OptionsNavigation.EnterMoveNextColumn = true;
            this.grdvgrdPurchaseReqD.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.grdvgrdPurchaseReqD.OptionsView.ShowFooter = true;
            this.grdvgrdPurchaseReqD.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgDown);
            this.grdvgrdPurchaseReqD.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dgMove);
            // 
            // grdColRowNo
            // 
            this.grdColRowNo.Caption = "grdColRowNo";
            this.grdColRowNo.ColumnEdit = this.lueRowNo;
            this.grdColRowNo.FieldName = "RowNo";
            this.grdColRowNo.Name = "grdColRowNo";
            this.grdColRowNo.OptionsColumn.AllowEdit = false;
            this.grdColRowNo.OptionsColumn.ReadOnly = true;
            this.grdColRowNo.Visible = true;
            this.grdColRowNo.VisibleIndex = 0;
            // 
            // lueRowNo
            // 
            this.lueRowNo.AutoHeight = false;
            this.lueRowNo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueRowNo.DisplayMember = "Code";
            this.lueRowNo.Name = "lueRowNo";
            this.lueRowNo.NullText = "";
            this.lueRowNo.ValueMember = "Code";
            // 
            // grdColDepCode
            // 
            this.grdColDepCode.Caption = "grdColDepCode";
            this.grdColDepCode.ColumnEdit = this.lueDepCode;
            this.grdColDepCode.FieldName = "DepCode";
            this.grdColDepCode.Name = "grdColDepCode";
            this.grdColDepCode.OptionsColumn.AllowEdit = false;
            this.grdColDepCode.OptionsColumn.ReadOnly = true;
            this.grdColDepCode.Visible = true;
            this.grdColDepCode.VisibleIndex = 1;
            // 
            // lueDepCode
            // 
            this.lueDepCode.AutoHeight = false;
            this.lueDepCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueDepCode.DisplayMember = "Code";
            this.lueDepCode.Name = "lueDepCode";
            this.lueDepCode.NullText = "";
            this.lueDepCode.ValueMember = "Code";
            // 
            // grdColDepName
            // 
            this.grdColDepName.Caption = "grdColDepName";
            this.grdColDepName.FieldName = "Code";
            this.grdColDepName.Name = "grdColDepName";
            this.grdColDepName.OptionsColumn.AllowEdit = false;
            this.grdColDepName.OptionsColumn.ReadOnly = true;
            this.grdColDepName.Visible = true;
            this.grdColDepName.VisibleIndex = 3;
            this.grdColDepName.Width = 175;
            // 
            // grdColReqDate
            // 
            this.grdColReqDate.Caption = "grdColReqDate";
            this.grdColReqDate.FieldName = "ReqDate";
            this.grdColReqDate.Name = "grdColReqDate";
            this.grdColReqDate.Visible = true;
            this.grdColReqDate.VisibleIndex = 2;
            // 
            // grdColQty
            // 
            this.grdColQty.Caption = "grdColQty";
            this.grdColQty.DisplayFormat.FormatString = "n2";
            this.grdColQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.grdColQty.FieldName = "Qty";
            this.grdColQty.GroupFormat.FormatString = "n2";
            this.grdColQty.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.grdColQty.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.grdColQty.Name = "grdColQty";
            this.grdColQty.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Qty", "{0:n2}")});
            this.grdColQty.Visible = true;
            this.grdColQty.VisibleIndex = 4;
            // 
            // grdColBalQty
            // 
            this.grdColBalQty.Caption = "grdColBalQty";
            this.grdColBalQty.DisplayFormat.FormatString = "n2";
            this.grdColBalQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.grdColBalQty.FieldName = "BalQty";
            this.grdColBalQty.GroupFormat.FormatString = "n2";
            this.grdColBalQty.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.grdColBalQty.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.grdColBalQty.Name = "grdColBalQty";
            this.grdColBalQty.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "BalQty", "{0:n2}")});
            this.grdColBalQty.Visible = true;
            this.grdColBalQty.VisibleIndex = 5;
            // 
            // grdColCanQty
            // 
            this.grdColCanQty.Caption = "grdColCanQty";
            this.grdColCanQty.FieldName = "CanQty";
            this.grdColCanQty.Name = "grdColCanQty";
            this.grdColCanQty.Visible = true;
            this.grdColCanQty.VisibleIndex = 6;
            // 
            // grdColReason
            // 
            this.grdColReason.Caption = "grdColReason";
            this.grdColReason.DisplayFormat.FormatString = "";
            this.grdColReason.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.grdColReason.FieldName = "Reason";
            this.grdColReason.Name = "grdColReason";
            this.grdColReason.Visible = true;
            this.grdColReason.VisibleIndex = 7;
            // 
            // grdColEmpCode
            // 
            this.grdColEmpCode.Caption = "grdColEmpCode";
            this.grdColEmpCode.DisplayFormat.FormatString = "";
            this.grdColEmpCode.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.grdColEmpCode.FieldName = "EmpCode";
            this.grdColEmpCode.Name = "grdColEmpCode";
            this.grdColEmpCode.Visible = true;
            this.grdColEmpCode.VisibleIndex = 8;
            // 
            // grdColUnit
            // 
            this.grdColUnit.Caption = "grdColUnit";
            this.grdColUnit.ColumnEdit = this.lueUnit;
            this.grdColUnit.FieldName = "Unit";
            this.grdColUnit.Name = "grdColUnit";
            this.grdColUnit.Visible = true;
            this.grdColUnit.VisibleIndex = 9;
            // 
            // lueUnit
            // 
            this.lueUnit.AutoHeight = false;
            this.lueUnit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueUnit.DisplayMember = "Code";
            this.lueUnit.Name = "lueUnit";
            this.lueUnit.NullText = "";
            this.lueUnit.ValueMember = "Code";
            // 
            // grdColCurrency
            // 
            this.grdColCurrency.Caption = "grdColCurrency";
            this.grdColCurrency.ColumnEdit = this.lueCurrency;
            this.grdColCurrency.FieldName = "Currency";
            this.grdColCurrency.Name = "grdColCurrency";
            this.grdColCurrency.Visible = true;
            this.grdColCurrency.VisibleIndex = 10;
            // 
            // lueCurrency
            // 
            this.lueCurrency.AutoHeight = false;
            this.lueCurrency.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueCurrency.DisplayMember = "Code";
            this.lueCurrency.Name = "lueCurrency";
            this.lueCurrency.NullText = "";
            this.lueCurrency.ValueMember = "Code";
            // 
            // grdColPrice
            // 
            this.grdColPrice.Caption = "grdColPrice";
            this.grdColPrice.ColumnEdit = this.lueTaxType;
            this.grdColPrice.FieldName = "Price";
            this.grdColPrice.Name = "grdColPrice";
            this.grdColPrice.Visible = true;
            this.grdColPrice.VisibleIndex = 11;
            // 
            // lueTaxType
            // 
            this.lueTaxType.AutoHeight = false;
            this.lueTaxType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueTaxType.DisplayMember = "Code";
            this.lueTaxType.Name = "lueTaxType";
            this.lueTaxType.NullText = "";
            this.lueTaxType.ValueMember = "Code";
            // 
            // grdColCancel
            // 
            this.grdColCancel.Caption = "grdColCancel";
            this.grdColCancel.ColumnEdit = this.lueJobOrder;
            this.grdColCancel.FieldName = "Cancel";
            this.grdColCancel.Name = "grdColCancel";
            this.grdColCancel.Visible = true;
            this.grdColCancel.VisibleIndex = 12;
            // 
            // lueJobOrder
            // 
            this.lueJobOrder.AutoHeight = false;
            this.lueJobOrder.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueJobOrder.DisplayMember = "Code";
            this.lueJobOrder.Name = "lueJobOrder";
            this.lueJobOrder.NullText = "";
            this.lueJobOrder.ValueMember = "Code";
            // 
            // grdColModel
            // 
            this.grdColModel.Caption = "grdColModel";
            this.grdColModel.ColumnEdit = this.lueModel;
            this.grdColModel.FieldName = "Model";
            this.grdColModel.Name = "grdColModel";
            this.grdColModel.Visible = true;
            this.grdColModel.VisibleIndex = 13;
            // 
            // lueModel
            // 
            this.lueModel.AutoHeight = false;
            this.lueModel.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueModel.DisplayMember = "Code";
            this.lueModel.Name = "lueModel";
            this.lueModel.NullText = "";
            this.lueModel.ValueMember = "Code";
            // 
            // grdColProject
            // 
            this.grdColProject.Caption = "grdColProject";
            this.grdColProject.FieldName = "Project";
            this.grdColProject.Name = "grdColProject";
            this.grdColProject.Visible = true;
            this.grdColProject.VisibleIndex = 14;
            // 
            // grdColDocNo
            // 
            this.grdColDocNo.Caption = "grdColDocNo";
            this.grdColDocNo.FieldName = "DocNo";
            this.grdColDocNo.Name = "grdColDocNo";
            this.grdColDocNo.Visible = true;
            this.grdColDocNo.VisibleIndex = 15;
            // 
            // grdColDes
            // 
            this.grdColDes.Caption = "grdColDes";
            this.grdColDes.Name = "grdColDes";
            this.grdColDes.Visible = true;
            this.grdColDes.VisibleIndex = 16;
            // 
            // grdColLoginNote
            // 
            this.grdColLoginNote.Caption = "grdColLoginNote";
            this.grdColLoginNote.FieldName = "LoginNote";
            this.grdColLoginNote.Name = "grdColLoginNote";
            this.grdColLoginNote.Visible = true;
            this.grdColLoginNote.VisibleIndex = 16;
            // 
            // FrmPurchaseReqOS
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(775, 426);
            this.Controls.Add(this.grdgrdPurchaseReqD);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(222)));
            this.hlp.SetHelpKeyword(this, "United_States_and_the_Orient_Group_(USOG).htm");
            this.hlp.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmPurchaseReqOS";
            this.hlp.SetShowHelp(this, true);
            this.Tag = "3080";
            this.Text = "FrmPurchaseReqOS";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmPurchaseReqOS_Closing);
            this.Load += new System.EventHandler(this.FrmPurchaseReqOS_Load);
            this.Shown += new System.EventHandler(this.FrmPurchaseReqOS_Shown);
            this.BackColorChanged += new System.EventHandler(this.EnableSave);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.paintedform);
            this.Enter += new System.EventHandler(this.FrmPurchaseReqOS_Enter);
            this.dsCommon.EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdgrdPurchaseReqD)).EndInit();
            this.dvPurchaseReqD.EndInit();
            this.dsPurchaseReq1.EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvgrdPurchaseReqD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueRowNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueDepCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueCurrency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueTaxType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueJobOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueModel)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
		

		#region Function/Procedure
		
		private void FrmPurchaseReqOS_Load(object sender, System.EventArgs e)
		{
            FrmMain.SetGridViewFont(this.grdvgrdPurchaseReqD);
			// myCommand must have the connection before it reads the employee list below.
			this.myCommand.Connection= FrmMain.ConnectionStd;
            // Must run before dcmd executes, because it is what gives dcmd its connection.
            InitCommands();

			// pbIsJob chooses which name columns make up the request person list.
			if (FrmMain.pbIsJob)
				clssec.SetComboBoxData("Code#AutoKey,field1#E_Name_C>>field2#E_Name_C,field3#E_Name_E>>field4#E_Name_E",this.LcReqPerson );
			else
				clssec.SetComboBoxData("Code#AutoKey,field1#C_Name>>field2#C_Name,field3#E_Name>>field4#E_Name",this.LcReqPerson );
			// Each call fills one ArrayList that is later bound to a grid lookup.
			FrmMain.SetComboBoxData("Code#AutoKey>>Name#Name",this.LcDepartment );
			FrmMain.SetComboBoxData("Code#Code>>Name#Description",this.LcUnit );
			FrmMain.SetComboBoxData("Code#Code>>Name#Name",this.LcCurrency );
			FrmMain.SetComboBoxData("Code#Code>>Name#Description",this.LcProject );
            FrmMain.SetComboBoxData("Code#Code>>Name#Name", this.LcItem);
			
			// Active employees are read as AutoKey and Name pairs, ordered by Code, into
			// LcEmployee.
			this.myCommand.CommandText = "select AutoKey,Name from EmployeeM where ActiveStatus=1"
				+" Order by Code asc";
            // The shared connection is opened only if it is closed, and it is closed again after
            // loading.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
			OdbcDataReader dr = this.myCommand.ExecuteReader();
            while (dr.Read())
            {
                try
                {
                    // A row that fails to convert is skipped alone instead of ending the read.
                    this.LcEmployee.Add(new MiscTable(dr[0].ToString().Trim(), dr[1].ToString().Trim()));
                }
                catch { }
            }
			// The reader is closed before dcmd runs, because the same connection serves both
			// commands.
			dr.Close();

			// Only lines whose API, APIRun and Cancel are all false are listed. ReturnRec reuses
			// this same command to reload them.
			this.dcmd.CommandText="Select *,LoginYear As TmLoginYear,LoginMonth As TmLoginMonth,LoginID As TmLoginID,LoginNote As TmLoginNote from PurchaseReqDetail1"
				+ " where API= "+FrmMain.pszFalse
                        + " and APIRun=" + FrmMain.pszFalse
                        + " and Cancel=" + FrmMain.pszFalse;

            try
            {
                // A failure while loading leaves the table empty instead of stopping the form from
                // opening.
                this.dsPurchaseReq1.PurchaseReqDetail1.Load(this.dcmd.ExecuteReader());
            }
            catch
            {
            }

            // The connection is closed whatever its state was before Load opened it.
            FrmMain.ConnectionStd.Close();
			
			// The lists are bound only after they are filled; each lookup displays and matches on
			// its Code member, as set in InitializeComponent.
			this.lueRowNo.DataSource=this.LcDepartment;
			this.lueDepCode.DataSource=this.LcUnit;
			this.lueUnit.DataSource=this.LcItem;
			this.lueCurrency.DataSource=this.LcReqPerson;
			this.lueTaxType.DataSource=this.LcProject;

			this.lueJobOrder.DataSource=this.LcEmployee;
			this.lueModel.DataSource=this.LcCurrency;
            
			// Shows the loaded row count formatted with pszNumberF; Enter refreshes it the same
			// way.
			FrmMain.toolStripStatusLabel2.Text =FrmMain.pszRecord + ": " + this.dvPurchaseReqD.Count.ToString(FrmMain.pszNumberF);
			System.Windows.Forms.Cursor.Current = Cursors.Default;
			this.npColor=this.BackColor;
			// The toolbar starts with every command disabled; the first drag enables Save and
			// Restore.
			this.miToolBarMode=LorveNiaEnum.RefreshToolbarText.DisableAll;
			SetToolText(this.miToolBarMode);
			// SizeChanged is hooked only after the first load, so restoring the saved form state
			// runs with the handler in place.
			this.SizeChanged += new System.EventHandler(this.FrmPurchaseReqOS_Shown);
            // Restoring the saved state may resize the form, which now runs the Shown handler.
            clssec.GetFormState(this);
            // The grid layout is restored after the form state, under the key built from Text.
            GridLayout(false);

            // When the main window is in maximized mode, the size recalculation is run once
            // directly.
            if (FrmMain.pbIsMaximized)
                FrmPurchaseReqOS_Shown(this, new EventArgs());

        }
		
	
		/// <summary>
		/// Sets every column caption from FrmMain.GetWord by numeric key, then records control
		/// sizes against miWidth and miHeight. It is public, and the constructor calls it once.
		/// </summary>
		public void LoadLabel()
		{

            grdColRowNo.Caption = FrmMain.GetWord("4048");
            grdColDepCode.Caption = FrmMain.GetWord("4047");
            grdColDepName.Caption = FrmMain.GetWord("16350");
            grdColReqDate.Caption = FrmMain.GetWord("16329");
            grdColQty.Caption = FrmMain.GetWord("16317");
            grdColBalQty.Caption = FrmMain.GetWord("16325");
            grdColCanQty.Caption = FrmMain.GetWord("16319");
            grdColReason.Caption = FrmMain.GetWord("16331");
            grdColEmpCode.Caption = FrmMain.GetWord("16344");
            grdColUnit.Caption = FrmMain.GetWord("4550");
            grdColCurrency.Caption = FrmMain.GetWord("4462");
            grdColPrice.Caption = FrmMain.GetWord("4568");
            grdColCancel.Caption = FrmMain.GetWord("17332");
            grdColModel.Caption = FrmMain.GetWord("4686");
            grdColProject.Caption = FrmMain.GetWord("17317");
            grdColDocNo.Caption = FrmMain.GetWord("17330");
            grdColLoginNote.Caption = FrmMain.GetWord("16352");

            clssec.ControlsSizeSave(this,
				this.miWidth,this.miHeight);
		}

        private void InitCommands()
        {
            // Both commands share FrmMain.ConnectionStd, so they work inside the transaction
            // SaveRec opens on it.
            this.upcmd.Connection = FrmMain.ConnectionStd;
            this.dcmd.Connection = FrmMain.ConnectionStd;
            this.upcmd.CommandText = "";
            // ODBC binds parameters by position, not by name. This Bit value must stay first and
            // DocKey second to match the order of the markers in the statement text.
            this.upcmd.Parameters.Add("", OdbcType.Bit).Value = true;
            // Its value is set for each removed row in SaveRec before the command runs.
            this.upcmd.Parameters.Add("DocKey", OdbcType.Int);
        }

        /// <summary>
        /// The registry key is the form's Text plus the view name. Changing Text orphans the stored
        /// layout.
        /// </summary>
        private void GridLayout(bool bIsSave)
        {
            if (bIsSave)
            {
                grdvgrdPurchaseReqD.SaveLayoutToRegistry(
                    @"" + this.Text + this.grdvgrdPurchaseReqD.Name);
                return;
            }
            grdvgrdPurchaseReqD.RestoreLayoutFromRegistry(
                @"" + this.Text + this.grdvgrdPurchaseReqD.Name);
        }
		
		/// <summary>
		/// Toolbar Save and Restore reach this window through BackColorChanged. The first event
		/// only sets mbIsNoChg, and the next one acts on FrmMain.pToolBar.
		/// </summary>
		private void EnableSave(object sender, System.EventArgs e)
		{
			if (this.mbIsNoChg)
			{
				// The flag is cleared before BackColor is reset. The BackColorChanged event raised
				// by that reset then takes the else branch and re-arms the flag instead of saving
				// twice.
				this.mbIsNoChg = false;
				this.BackColor = this.npColor;
				// Any other toolbar value only resets the color and re-arms the flag.
				switch (FrmMain.pToolBar)
				{
					case LorveNiaEnum.TableMovementText.RecordRestore:
						ReturnRec();
						break;
					case LorveNiaEnum.TableMovementText.RecordSave:
						SaveRec();
						break;
				}
			}
			else
			{
				this.mbIsNoChg = true;
			}
		}

        /// <summary>
        /// Marks the window changed and leaves only Save and Restore enabled on the toolbar.
        /// </summary>
        private void SetChanged()
        {
            this.mbIsChg = true;
            SetToolText(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
        }
		
		/// <summary>
		/// Asks to save or reloads only after a drag has marked a row changed and the list is not
		/// empty. mbIsChg is cleared even when an exception is shown.
		/// </summary>
		private void SaveChanges()
		{
			try
			{
				if (this.mbIsRowChg)  
				{
					// Counts the rows visible through the view's binding, so an empty list skips
					// both save and reload.
					if (this.BindingContext[this.dvPurchaseReqD].Count != 0)
					{
						if (this.mbIsChg) 
						{
							this.resp=clssec.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
							// Only No reloads. Yes and any other answer fall through to SaveRec.
							if (this.resp == DialogResult.No)
							{
								ReturnRec();
							}
							else
							{
								SaveRec();
							}
						}
						else
						{
							// A drag was recorded but mbIsChg is already clear, so the list is
							// just reloaded from the database.
							ReturnRec();
						}
					}
				}
			}
			catch (Exception err)
			{
				MessageBox.Show(err.Message,FrmMain.psTitle,MessageBoxButtons.OK,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
			}
			this.mbIsChg=false;
		}
		
		/// <summary>
		/// Passes the form and mode to clssec.RefreshColor, with no extra text.
		/// </summary>
		private void SetToolText(LorveNiaEnum.RefreshToolbarText ip)
		{

			clssec.RefreshColor(this,ip,"");

		}
		
		/// <summary>
		/// Setting the parent's color and restoring it raises the parent's BackColorChanged twice,
		/// while the color itself ends up unchanged.
		/// </summary>
		private void ChangeBorderColor()
		{
			Color backcolor;
			backcolor=this.ParentForm.BackColor;
			this.ParentForm.BackColor =Color.AliceBlue;
			this.ParentForm.BackColor =backcolor;
		}
		
		/// <summary>
		/// The window size and grid layout are stored before SaveChanges, so they are kept even if
		/// saving shows an error.
		/// </summary>
		private void FrmPurchaseReqOS_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            clssec.SaveFormState(this, this.miWidth, this.miHeight);
            GridLayout(true);
			this.SaveChanges();
			// These shared values tell the main window to refresh the menu for this function and
			// disable its toolbar.
			FrmMain.pbMenu=true;
			FrmMain.pMenuRefresh=LorveNiaEnum.MenuRefresh.FunctionPurchaseReqOS;
			FrmMain.pTbrRefresh=LorveNiaEnum.RefreshToolbarText.DisableAll;
            // Runs after the shared values are set, so the parent's BackColorChanged events raised
            // here see them.
            this.ChangeBorderColor(); 
			base.Dispose();
		}

        /// <summary>
        /// Writes the rows removed from the list inside one ReadCommitted transaction, then commits
        /// only if every step succeeded.
        /// </summary>
        private void SaveRec()
        {
            ConnectionState sbIOResult;
            // Commits any pending edit into the row before the view filter changes.
            this.BindingContext[this.dvPurchaseReqD].EndCurrentEdit();
            sbIOResult = FrmMain.ConnectionStd.State;
            if (sbIOResult == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // The transaction is kept in FrmMain.pTransaction, where showmsg can reach it to roll
            // back.
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);

            // With the filter set to Deleted, the loop sees only removed rows. For those rows
            // DocKey comes from the original row version.
            this.dvPurchaseReqD.RowStateFilter = DataViewRowState.Deleted;
            // This flag marks the batch as successful. showmsg clears it on any failure, which
            // also skips the commit below.
            this.mbIsHomeCurrency = true;

            // The transaction is attached only when there is at least one removed row. With none,
            // the empty transaction is still committed.
            if (dvPurchaseReqD.Count > 0)
            {
                this.upcmd.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < dvPurchaseReqD.Count; i++)
            {
                this.upcmd.Parameters["DocKey"].Value = this.dvPurchaseReqD[i]["DocKey"];
                try
                {
                    // Each failure rolls back the whole transaction at once. Later rows in the
                    // loop then run without an open transaction.
                    this.upcmd.ExecuteNonQuery();
                }
                catch (Exception er) { showmsg(er.Message); }
            }
            if (this.mbIsHomeCurrency)
            {
                try
                {
                    FrmMain.pTransaction.Commit();
                }
                catch (Exception er) { showmsg(er.Message); }
            }

            // The connection is closed after both success and failure.
            FrmMain.ConnectionStd.Close();
            // The filter goes back to CurrentRows before AcceptChanges. Otherwise the grid would
            // keep showing only deleted rows, and after AcceptChanges there would be none.
            this.dvPurchaseReqD.RowStateFilter = DataViewRowState.CurrentRows;
            // Runs whatever the batch result: removed rows leave the table and the rest become
            // Unchanged.
            this.dvPurchaseReqD.Table.AcceptChanges();
            this.mbIsChg = false;
            this.mbIsRowChg = false;
            // The toolbar returns to the load mode, with Save and Restore disabled again.
            SetToolText(this.miToolBarMode);
            return;
        }

		/// <summary>
		/// Reopens the connection if needed, replaces the table with the current open lines, closes
		/// the connection and clears every change flag.
		/// </summary>
		private void ReturnRec()
		{
			ConnectionState iOResult;
			iOResult=FrmMain.ConnectionStd.State;
			if (iOResult==ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}

			try
			{
				// The table is cleared first so Load replaces the rows rather than merging them
				// with the rows still held in memory.
				this.dsPurchaseReq1.PurchaseReqDetail1.Clear();
				this.dsPurchaseReq1.PurchaseReqDetail1.Load(this.dcmd.ExecuteReader());

            }
            catch { }


			FrmMain.ConnectionStd.Close();
			// Clears the change flags so the toolbar returns to the mode set at load.
			this.mbIsFormatMaximized=false;
			this.mbIsChg=false;
            this.mbIsRowChg = false;
			SetToolText(this.miToolBarMode);
		}

        /// <summary>
        /// Marks the batch as failed and rolls back before showing the message. A rollback error is
        /// ignored so the message still appears.
        /// </summary>
        private void showmsg(string g)
        {
            this.mbIsHomeCurrency = false;
            try
            {
                FrmMain.pTransaction.Rollback();
            }
            catch { }
            MessageBox.Show(g, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

		private void paintedform(object sender,System.Windows.Forms.PaintEventArgs e)
		{
			// Painting is handed to clssec with the form as sender.
			clssec.PaintForm(sender,e);
		}
		
		/// <summary>
		/// Reached from Shown, from SizeChanged and from Load. It reapplies control sizes against
		/// the stored size only while pbFontChange is set.
		/// </summary>
		private void FrmPurchaseReqOS_Shown(object sender, System.EventArgs e)
		{
			if (FrmMain.pbFontChange)
			{
				clssec.ControlsSizeGet(this,
					this.miWidth,this.miHeight);
			}
		}

        protected override void WndProc(ref Message m)
        {
            const int WM_SYSCOMMAND = 0x112;

            // Trap the messages for Maximimized, Minimized and Restore:

            if (m.Msg == WM_SYSCOMMAND)
            {
                // 0xF030 is SC_MAXIMIZE and 0xF120 is SC_RESTORE. The shared flag is set to true
                // on maximize and false on restore. Minimize leaves it unchanged.
                bool bIsMaximixedOrRestored =
                    ((int)m.WParam & 0xFFF0) == 0xF030 ||
                    ((int)m.WParam & 0xFFF0) == 0xF120;

                if (bIsMaximixedOrRestored)
                {
                    FrmMain.pbIsMaximized = false;

                    if (((int)m.WParam & 0xFFF0) == 0xF030)
                        FrmMain.pbIsMaximized = true;
                }
            }

            // The base call always runs, so the system command still resizes the window.
            base.WndProc(ref m);
        }
        #endregion

        #region Event


        private void dgDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            // Cleared on every press, so a press that is not tracked cannot start a drag from an
            // earlier point.
            this.hitInfoDown = null;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hit = null;
            hit = view.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
            // Any held modifier key cancels drag tracking. Only a plain left click on a data row,
            // where RowHandle >= 0, is recorded. Group and header rows have negative handles.
            if (ModifierKeys != Keys.None) return;
            if (e.Button == MouseButtons.Left && hit.RowHandle >= 0) hitInfoDown = hit;
        }

        private void dgMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && hitInfoDown != null)
            {
                Size dragSize = SystemInformation.DragSize;
                // The drag starts only once the pointer leaves a DragSize rectangle centred on the
                // press point. For example, with a 4x4 DragSize, moving more than 2 px either way
                // starts it.
                Rectangle dragRect = new Rectangle(new Point(hitInfoDown.HitPoint.X - dragSize.Width / 2, hitInfoDown.HitPoint.Y - dragSize.Height / 2), dragSize);
                if (!dragRect.Contains(new Point(e.X, e.Y)))
                {
                    // The whole DataRowView under the press point is the drag payload, offered
                    // with the Move effect.
                    System.Data.DataRowView row = (System.Data.DataRowView)grdvgrdPurchaseReqD.GetRow(this.hitInfoDown.RowHandle);
                    this.grdvgrdPurchaseReqD.GridControl.DoDragDrop(row, DragDropEffects.Move);
                    this.hitInfoDown = null;
                    // Marking the event handled keeps the grid from also treating this move as its
                    // own mouse input.
                    DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
                    // The window is marked changed only on the first drag. Later drags keep the
                    // flags as they are.
                    if (!this.mbIsChg)
                    {
                        SetChanged();
                        this.mbIsRowChg = true;
                    }
                }
            }
        }


        #endregion

        private void FrmPurchaseReqOS_Enter(object sender, System.EventArgs e)
		{
			// Save and Restore stay enabled while there are pending changes. Otherwise the toolbar
			// mode set at load is restored.
			if (this.mbIsFormatMaximized)
			{
				SetToolText(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
			}
			else
			{
				if (this.mbIsChg)
				{
					SetToolText(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
				}
				else
				{
					SetToolText(this.miToolBarMode);
				}
			}
			// Refreshes the shared status bar count, since another window may have changed it.
			FrmMain.toolStripStatusLabel2.Text =FrmMain.pszRecord + ": " + this.dvPurchaseReqD.Count.ToString(FrmMain.pszNumberF);
		}
   
    }  
}
