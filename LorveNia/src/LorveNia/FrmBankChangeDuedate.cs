/*
 * Lists receipt records for a date range into the TaxData table that the grid shows, lets the user
 * change their due dates, and writes the changed rows back through a stored procedure. The flow
 * is: Load fills the date pickers and the paid-status combo and prepares four ODBC commands. The
 * filter button clears the table and reloads it. The first date edit puts the form into edit mode.
 * A Save or Restore picked on the main toolbar arrives through the form's back-colour changes, and
 * the action is read from FrmMain.pToolBar. All commands share FrmMain.ConnectionStd, which loads
 * open if it is closed and saves close afterwards.
 */
#pragma warning disable
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Globalization;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;

namespace LorveNia {
    /// <summary>
    /// A child form whose event handlers are wired in InitializeComponent. Its toolbar, menu and
    /// status bar state are exchanged with FrmMain through that form's static fields.
    /// </summary>
    public class FrmBankChangeDuedate : MDIForm {
		#region Private Member Variables 局部成员变量
		private System.Windows.Forms.ToolTip toolTip;
        private System.Drawing.Color formColor;
        /// <summary>
        /// Tracks whether an odd or an even number of back-colour changes has arrived; see
        /// FrmBankChangeDuedate_BackColorChanged.
        /// </summary>
        private bool colorToggled;
        /// <summary>
        /// Becomes true on the first date edit and goes back to false after a save, a restore or a
        /// filter. While true, further edits skip MarkEditing.
        /// </summary>
        private bool isEditing = false;
        /// <summary>
        /// Width and height of the designer layout, passed as the baseline to every size save,
        /// restore and resize call on generalPurpose.
        /// </summary>
        private Int32 formHeight;
        private Int32 formWidth;
        /// <summary>
        /// The four commands are set up once in Prepare_Command. Afterwards each call only changes
        /// their parameter values.
        /// </summary>
        private OdbcCommand cmdReceiptList = new OdbcCommand();
        private OdbcCommand cmdChangeDuedate = new OdbcCommand();
        private OdbcCommand cmdAllReceiptList = new OdbcCommand();
        private OdbcCommand cmdChangeApproveDuedate = new OdbcCommand();
        private GeneralPurpose generalPurpose = new GeneralPurpose();
        /// <summary>
        /// The toolbar layout the form returns to after edit mode ends or focus comes back; it is
        /// set to DeleteOnly in Load.
        /// </summary>
        private LorveNiaEnum.RefreshToolbarText toolbarState;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.Label lblStartDate;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.DateTimePicker dtpStartDate;
        private System.Windows.Forms.DateTimePicker dtpEndDate;
        private System.Windows.Forms.Button btnFilter;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraGrid.Columns.GridColumn colTaxId;
        private DevExpress.XtraGrid.Columns.GridColumn colApproveDate;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colDueDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repDueDate;
        private DevExpress.XtraGrid.Columns.GridColumn colModifiedDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repApproveDate;
        private DevExpress.XtraEditors.SplitContainerControl splitContainer;
        /// <summary>
        /// The grid's data source over commonData.TaxData. Saves change its RowStateFilter for a
        /// while, so its Count is not always the number of rows on screen.
        /// </summary>
        private DataView taxDataView;
        private dsCommon commonData;
        private System.Windows.Forms.ComboBox cboPaidStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private System.ComponentModel.Container components;
        #endregion

        #region Constructor, Dispose 类构造 销毁
		public FrmBankChangeDuedate()
        {
            // Must run first, because LoadLabel writes captions onto controls that
            // InitializeComponent creates.
            InitializeComponent();
            
            //自订初始设定-提示
            toolTip = new ToolTip();
            // Uses the toolTip created above to attach the filter button's hint, so the two lines
            // cannot be swapped.
            LoadLabel();
            // Replaces the designer back colour with the colour chosen in the main form.
            this.BackColor = FrmMain.pcSkillColor;
            // The designer size is kept as the baseline that the control size save and restore
            // work from.
            formWidth = this.Width;
            formHeight = this.Height;

            // Points F1 help at the main form's help file; the designer already turned help on for
            // this form.
            helpProvider.HelpNamespace = FrmMain.pszHelpFile;
        }

        protected override void Dispose(bool disposing) {
            // components is never assigned in the shown code, so the null check guards the call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code 窗体初始化
        /// <summary>
        /// Builds the layout. Filter controls sit in the top panel of a vertical split and the grid
        /// fills the bottom panel. The grid is bound to taxDataView over commonData.TaxData. Both
        /// date editors share repDate_EditValueChanged, and only the due-date editor also handles
        /// KeyPress. The designer date values are replaced in Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBankChangeDuedate));
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
            this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.btnFilter = new System.Windows.Forms.Button();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.taxDataView = new System.Data.DataView();
            this.commonData = new LorveNia.dsCommon();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTaxId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colApproveDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repApproveDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colInvoiceNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDueDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repDueDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colModifiedDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.splitContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.cboPaidStatus = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.taxDataView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commonData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repApproveDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repApproveDate.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDueDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDueDate.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblStartDate
            // 
            this.lblStartDate.BackColor = System.Drawing.Color.Transparent;
            this.lblStartDate.Location = new System.Drawing.Point(9, 12);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(78, 20);
            this.lblStartDate.TabIndex = 4;
            this.lblStartDate.Text = "開始日期:";
            this.lblStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEndDate
            // 
            this.lblEndDate.BackColor = System.Drawing.Color.Transparent;
            this.lblEndDate.Location = new System.Drawing.Point(243, 12);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(87, 20);
            this.lblEndDate.TabIndex = 5;
            this.lblEndDate.Text = "完成日期:";
            this.lblEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpStartDate.Location = new System.Drawing.Point(90, 12);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Size = new System.Drawing.Size(147, 26);
            this.dtpStartDate.TabIndex = 6;
            this.dtpStartDate.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEndDate.Location = new System.Drawing.Point(336, 12);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size(138, 26);
            this.dtpEndDate.TabIndex = 7;
            this.dtpEndDate.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            // 
            // btnFilter
            // 
            this.btnFilter.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFilter.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnFilter.Image = ((System.Drawing.Image)(resources.GetObject("btnFilter.Image")));
            this.btnFilter.Location = new System.Drawing.Point(649, 12);
            this.btnFilter.MaximumSize = new System.Drawing.Size(29, 24);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(29, 24);
            this.btnFilter.TabIndex = 9;
            this.btnFilter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFilter.UseVisualStyleBackColor = false;
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // gridControl
            // 
            this.gridControl.DataSource = this.taxDataView;
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repDueDate,
            this.repApproveDate});
            this.gridControl.Size = new System.Drawing.Size(690, 348);
            this.gridControl.TabIndex = 10;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // taxDataView
            // 
            this.taxDataView.Table = this.commonData.TaxData;
            // 
            // commonData
            // 
            this.commonData.DataSetName = "dsCommon";
            this.commonData.Locale = new System.Globalization.CultureInfo("en-US");
            this.commonData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTaxId,
            this.colApproveDate,
            this.colInvoiceNumber,
            this.colDueDate,
            this.colModifiedDate,
            this.colAmount});
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colTaxId
            // 
            this.colTaxId.Caption = "編號";
            this.colTaxId.FieldName = "tax_id";
            this.colTaxId.Name = "編號";
            this.colTaxId.Visible = true;
            this.colTaxId.VisibleIndex = 0;
            this.colTaxId.Width = 99;
            // 
            // colApproveDate
            // 
            this.colApproveDate.Caption = "核准日期";
            this.colApproveDate.ColumnEdit = this.repApproveDate;
            this.colApproveDate.FieldName = "tax_approve_date";
            this.colApproveDate.Name = "核准日期";
            this.colApproveDate.Visible = true;
            this.colApproveDate.VisibleIndex = 1;
            this.colApproveDate.Width = 102;
            // 
            // repApproveDate
            // 
            this.repApproveDate.AutoHeight = false;
            this.repApproveDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repApproveDate.Name = "repApproveDate";
            this.repApproveDate.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repApproveDate.EditValueChanged += new System.EventHandler(this.repDate_EditValueChanged);
            // 
            // colInvoiceNumber
            // 
            this.colInvoiceNumber.Caption = "發票號碼";
            this.colInvoiceNumber.FieldName = "tax_invoice_number";
            this.colInvoiceNumber.Name = "發票號碼";
            this.colInvoiceNumber.Visible = true;
            this.colInvoiceNumber.VisibleIndex = 2;
            this.colInvoiceNumber.Width = 177;
            // 
            // colDueDate
            // 
            this.colDueDate.Caption = "付款期限";
            this.colDueDate.ColumnEdit = this.repDueDate;
            this.colDueDate.FieldName = "tax_due_date";
            this.colDueDate.Name = "付款期限";
            this.colDueDate.Visible = true;
            this.colDueDate.VisibleIndex = 3;
            this.colDueDate.Width = 113;
            // 
            // repDueDate
            // 
            this.repDueDate.AutoHeight = false;
            this.repDueDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repDueDate.Name = "repDueDate";
            this.repDueDate.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repDueDate.EditValueChanged += new System.EventHandler(this.repDate_EditValueChanged);
            this.repDueDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.repDueDate_KeyPress);
            // 
            // colModifiedDate
            // 
            this.colModifiedDate.Caption = "異動日期";
            this.colModifiedDate.FieldName = "tax_modified_date";
            this.colModifiedDate.Name = "異動日期";
            this.colModifiedDate.Visible = true;
            this.colModifiedDate.VisibleIndex = 4;
            this.colModifiedDate.Width = 84;
            // 
            // colAmount
            // 
            this.colAmount.Caption = "金額";
            this.colAmount.DisplayFormat.FormatString = "n2";
            this.colAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmount.FieldName = "tax_amount";
            this.colAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colAmount.Name = "金額";
            this.colAmount.Visible = true;
            this.colAmount.VisibleIndex = 5;
            this.colAmount.Width = 94;
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Horizontal = false;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainerControl1";
            this.splitContainer.Panel1.Controls.Add(this.cboPaidStatus);
            this.splitContainer.Panel1.Controls.Add(this.dtpStartDate);
            this.splitContainer.Panel1.Controls.Add(this.lblStartDate);
            this.splitContainer.Panel1.Controls.Add(this.btnFilter);
            this.splitContainer.Panel1.Controls.Add(this.lblEndDate);
            this.splitContainer.Panel1.Controls.Add(this.dtpEndDate);
            this.splitContainer.Panel1.Text = "Panel1";
            this.splitContainer.Panel2.Controls.Add(this.gridControl);
            this.splitContainer.Panel2.Text = "Panel2";
            this.splitContainer.Size = new System.Drawing.Size(690, 403);
            this.splitContainer.SplitterPosition = 49;
            this.splitContainer.TabIndex = 11;
            this.splitContainer.Text = "splitContainerControl1";
            // 
            // cboPaidStatus
            // 
            this.cboPaidStatus.FormattingEnabled = true;
            this.cboPaidStatus.Location = new System.Drawing.Point(480, 12);
            this.cboPaidStatus.Name = "cboPaidStatus";
            this.cboPaidStatus.Size = new System.Drawing.Size(163, 26);
            this.cboPaidStatus.TabIndex = 10;
            // 
            // FrmBankChangeDuedate
            // 
            this.AcceptButton = this.btnFilter;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(690, 403);
            this.Controls.Add(this.splitContainer);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("細明體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.helpProvider.SetHelpKeyword(this, "");
            this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmBankChangeDuedate";
            this.helpProvider.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "M0302";
            this.Text = "改變付款期限";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmBankChangeDuedate_Closing);
            this.Load += new System.EventHandler(this.FrmBankChangeDuedate_Load);
            this.BackColorChanged += new System.EventHandler(this.FrmBankChangeDuedate_BackColorChanged);
            this.SizeChanged += new System.EventHandler(this.FrmBankChangeDuedate_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmBankChangeDuedate_Paint);
            this.Enter += new System.EventHandler(this.FrmBankChangeDuedate_Enter);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.taxDataView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commonData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repApproveDate.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repApproveDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDueDate.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDueDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Private Event Handlers 事件
		#region Form_Load, SetToolTip 表头与数据载入 显示
		private void FrmBankChangeDuedate_Load(object eventSender, System.EventArgs eventArgs){
            FrmMain.SetGridViewFont(gridView);
            //起始结束日期
            GetPeriodSE pce = new GetPeriodSE();
            // The period helper is run for "Current" before each read. The start picker takes
            // StartDate from the first run and the end picker takes EndDate from the second.
            pce.Process("Current");
            dtpStartDate.Value = pce.StartDate;
            pce.Process("Current");
            dtpEndDate.Value = pce.EndDate;
            //选择
            cboPaidStatus.Items.Add(FrmMain.GetWord("未付款"));
            cboPaidStatus.Items.Add(FrmMain.GetWord("已付款"));
            cboPaidStatus.Items.Add(FrmMain.GetWord("全部"));
            cboPaidStatus.SelectedIndex = 0;
            // Must run before any load or save, because the commands have no connection, text or
            // parameters until then. Load itself fetches no rows, so the grid stays empty until
            // the filter button is pressed.
            Prepare_Command();
            Cursor.Current = Cursors.Default;
            // The colour is captured after load so BackColorChanged can put it back after a
            // toggle.
            formColor = this.BackColor;//each create new form have a unique color
            // Outside edit mode the form always asks for DeleteOnly.
            toolbarState = LorveNiaEnum.RefreshToolbarText.DeleteOnly;
            RefreshToolbar(toolbarState);
            this.SizeChanged+=new EventHandler(FrmBankChangeDuedate_SizeChanged);
            // Restores the window state saved by SaveFormState when the form was last closed.
            generalPurpose.GetFormState(this);
            // A maximized main window will not raise SizeChanged for this form, so the resize
            // logic is run once by hand.
            if (FrmMain.pbIsMaximized) {
                FrmBankChangeDuedate_SizeChanged(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Some captions are looked up by enum word and others by their Chinese text as the key.
        /// The method is public, so it can be called again to relabel the form.
        /// </summary>
        public void LoadLabel(){
            lblStartDate.Text = FrmMain.GetWord(LorveNiaEnum.Word.xtxtstartdate);    
            lblEndDate.Text = FrmMain.GetWord(LorveNiaEnum.Word.xtxtenddate);    
            toolTip.SetToolTip(btnFilter, FrmMain.GetWord("開始過濾"));
            colTaxId.Caption = FrmMain.GetWord(LorveNiaEnum.Word.gtaxid);
            colApproveDate.Caption = FrmMain.GetWord(LorveNiaEnum.Word.gtaxDate);
            colInvoiceNumber.Caption = FrmMain.GetWord("發票號碼");
            colDueDate.Caption = FrmMain.GetWord("付款期限");
            colModifiedDate.Caption = FrmMain.GetWord("異動日期");
            colAmount.Caption = FrmMain.GetWord("金额");
            // With the font-change flag set, the current control sizes are recorded against the
            // formWidth and formHeight baseline for ControlsSizeGet to use later.
            if (FrmMain.pbFontChange) {
                generalPurpose.ControlsSizeSave(this, formWidth, formHeight);
            }
        }

        /// <summary>
        /// When the form regains focus, the shared toolbar and the record count in the status bar
        /// are set back to this form's state.
        /// </summary>
        private void FrmBankChangeDuedate_Enter(object eventSender, System.EventArgs eventArgs){
            RefreshToolbar(toolbarState);
            // Shows the number of rows the view currently exposes, formatted with the main form's
            // number format.
            FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + "：" + taxDataView.Count.ToString(FrmMain.pszNumberF);
        }

        /// <summary>
        /// ODBC binds parameters by position, not by name. The order in which they are added here
        /// must match the stored procedure, and the mixed names with and without "@" have no effect
        /// on binding.
        /// </summary>
        private void Prepare_Command(){
            #region 設定SqlCommand
            // Every command uses the main form's shared connection. The load and save methods open
            // it only when it is closed.
            cmdReceiptList.Connection = FrmMain.ConnectionStd;
            cmdReceiptList.CommandType = CommandType.StoredProcedure;
            cmdReceiptList.CommandText = "LorveNia_gUncompletedReceiptList";
            cmdReceiptList.Parameters.Add("@paid", OdbcType.Bit);
            cmdReceiptList.Parameters.Add("@start_date", OdbcType.DateTime);
            cmdReceiptList.Parameters.Add("@end_date", OdbcType.DateTime);
            cmdChangeDuedate.Connection = FrmMain.ConnectionStd;
            cmdChangeDuedate.CommandType = CommandType.StoredProcedure;
            cmdChangeDuedate.CommandText = "[fChangeDuedate]";
            cmdChangeDuedate.Parameters.Add("@Employee_ID", OdbcType.NVarChar,10);
            // These exact names, "tax_due_date" and "tax_id" without "@" and the others with it,
            // are the strings the save methods use to look up parameters. Renaming one here breaks
            // those lookups.
            cmdChangeDuedate.Parameters.Add("tax_due_date", OdbcType.DateTime);
            cmdChangeDuedate.Parameters.Add ("@tax_modified_date",OdbcType.DateTime);
            cmdChangeDuedate.Parameters.Add ("tax_id", OdbcType.Int);
            cmdAllReceiptList.Connection = FrmMain.ConnectionStd;
            cmdAllReceiptList.CommandType = CommandType.StoredProcedure;
            cmdAllReceiptList.CommandText = "LorveNia_gUncompletedReceiptList";
            // The "all" list calls the same procedure as LoadReceiptList; LoadAllReceiptList runs
            // it with @paid false and then true.
            cmdAllReceiptList.Parameters.Add("@paid", OdbcType.Bit).Value = false;
            cmdAllReceiptList.Parameters.Add("@start_date", OdbcType.DateTime);
            cmdAllReceiptList.Parameters.Add("@end_date", OdbcType.DateTime);
            cmdChangeApproveDuedate.Connection = FrmMain.ConnectionStd;
            cmdChangeApproveDuedate.CommandType = CommandType.StoredProcedure;
            cmdChangeApproveDuedate.CommandText = "[fChangeApproveDueDate]";
            cmdChangeApproveDuedate.Parameters.Add("@Employee_ID", OdbcType.NVarChar,10);
            cmdChangeApproveDuedate.Parameters.Add ("tax_due_date",OdbcType.DateTime);
            cmdChangeApproveDuedate.Parameters.Add ("@tax_modified_date",OdbcType.DateTime);
            cmdChangeApproveDuedate.Parameters.Add ("tax_id", OdbcType.Int);
            #endregion
        }

        private void RefreshToolbar(LorveNiaEnum.RefreshToolbarText s){
            // Every toolbar change from this form goes through generalPurpose.RefreshColor with an
            // empty third argument.
            generalPurpose.RefreshColor(this, s, "");
        }

        private void  ToggleFormColor(){
            // Setting the parent colour away and back raises colour-change events without leaving
            // any visible change.
            System.Drawing.Color g = this.ParentForm.BackColor;
            this.ParentForm.BackColor = System.Drawing.Color.AliceBlue;
            this.ParentForm.BackColor = g;
        }
        #endregion

        #region SaveBeforeExit, LightColor, ToolbarFunction 关闭 征取储存
        /// <summary>
        /// Saves the window state and tells the main form which menu and toolbar state to restore
        /// before this form is disposed.
        /// </summary>
        private void FrmBankChangeDuedate_Closing(object eventSender, System.ComponentModel.CancelEventArgs eventArgs) {
            generalPurpose.SaveFormState(this, formWidth, formHeight);
            // These flags are set before ToggleFormColor, so they are already in place when the
            // parent form's colour changes. Dispose is the last step, because the form's fields
            // are still used above it.
            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionBankChangeDuedate;
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            ToggleFormColor();
            Dispose();    
        }

        /// <summary>
        /// Only every second back-colour change does any work. The first change just arms
        /// colorToggled. The next one clears it, puts back formColor and carries out the toolbar
        /// action in FrmMain.pToolBar.
        /// </summary>
        private void FrmBankChangeDuedate_BackColorChanged(object eventSender, System.EventArgs eventArgs){
            if(colorToggled) {
                colorToggled = false;
                this.BackColor = formColor;
                // Restore reloads with the current filter, which drops unsaved grid edits. Save
                // writes the edited rows. Any other toolbar action returns without touching the
                // form.
                switch(FrmMain.pToolBar){
                    case LorveNiaEnum.TableMovementText.RecordRestore :
                        isEditing = false;
                        commonData.TaxData.Clear();
                        // Index 2 reloads both the unpaid and the paid rows; any other index
                        // reloads the single filtered set.
                        if (cboPaidStatus.SelectedIndex == 2) { LoadAllReceiptList(); }else { LoadReceiptList(); }
                        RefreshToolbar(toolbarState);
                        break;
                    case LorveNiaEnum.TableMovementText.RecordSave :
                        // The "all" filter saves through fChangeApproveDueDate; the other filters
                        // use fChangeDuedate.
                        if (cboPaidStatus.SelectedIndex == 2) { SaveApproveDueDates(); }else { SaveDueDates(); }
                        break;
                    default:
                        // Leaves colorToggled cleared and the colour restored, but does no data
                        // work.
                        return;
                }
            } else {
                // First change of a pair: only the flag is armed and the form does nothing else.
                colorToggled = true;
            }
        }

        /// <summary>
        /// An empty grid never enters edit mode, so the toolbar keeps its normal state.
        /// </summary>
        private void MarkEditing() {
            if (taxDataView.Count == 0) {
                return;
            }
            isEditing = true;
            // While editing, only Save and Restore stay enabled, so the user must settle the edits
            // first.
            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
        }

        /// <summary>
        /// The table is cleared first because Load adds the fetched rows to any rows already in
        /// TaxData. Pending edits are dropped, so edit mode is reset.
        /// </summary>
        private void btnFilter_Click(object eventSender, System.EventArgs eventArgs){
            isEditing = false;
            commonData.TaxData.Clear();
            if (cboPaidStatus.SelectedIndex == 2) { LoadAllReceiptList(); }else { LoadReceiptList(); }
            // The count is read after the reload, so the status bar shows the new number of rows.
            FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + "：" + taxDataView.Count.ToString(FrmMain.pszNumberF);
        }

        /// <summary>
        /// Dates go through ToShortDateString and back to drop the time of day; both steps use the
        /// current culture, so the text parses back to the same day.
        /// </summary>
        private void LoadReceiptList(){
            DateTime e = dtpEndDate.Value;
            e = DateTime.Parse (e.ToShortDateString());
            // The end bound is midnight after the chosen end day, so records from any time on that
            // day are included. A picked end of 15:30 on a day becomes 00:00 of the next day.
            e = e.AddDays(1);
            // The start bound is midnight at the start of the chosen start day. The time part of
            // the picker is dropped the same way as for the end date.
            cmdReceiptList.Parameters["@start_date"].Value = DateTime.Parse (dtpStartDate.Value.ToShortDateString ());  
            cmdReceiptList.Parameters["@end_date"].Value = e;
            // Index 0 ("unpaid") sends false and index 1 ("paid") sends true. Index 2 never
            // reaches here because callers route it to LoadAllReceiptList.
            if (cboPaidStatus.SelectedIndex == 0) {
                cmdReceiptList.Parameters["@paid"].Value = false;
            }else {
                cmdReceiptList.Parameters["@paid"].Value = true;
            }
            // The connection is left open after a load; the save methods are the ones that close
            // it.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) {
                FrmMain.ConnectionStd.Open();
            }
            try {
                // Fetched rows are merged into TaxData. On failure the message is shown and the
                // table keeps whatever had loaded.
                commonData.TaxData.Load(cmdReceiptList.ExecuteReader());
            }catch (Exception ex){
                MessageBox.Show (ex.Message
                    ,FrmMain.psTitle
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Warning
                    , MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Uses the same date handling as LoadReceiptList. The two runs append to one table, so
        /// unpaid rows come first in load order.
        /// </summary>
        private void LoadAllReceiptList(){
            DateTime e = dtpEndDate.Value;
            e = DateTime.Parse(e.ToShortDateString());
            e = e.AddDays(1);
            cmdAllReceiptList.Parameters["@start_date"].Value = DateTime.Parse (dtpStartDate.Value.ToShortDateString ());  
            cmdAllReceiptList.Parameters["@end_date"].Value = e;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) {
                FrmMain.ConnectionStd.Open();
            }
            try {
                cmdAllReceiptList.Parameters["@paid"].Value = false;
                // If this first run throws, the paid run below is skipped and only the error is
                // shown.
                commonData.TaxData.Load(cmdAllReceiptList.ExecuteReader());
                cmdAllReceiptList.Parameters["@paid"].Value = true;
                commonData.TaxData.Load(cmdAllReceiptList.ExecuteReader());
            }catch (Exception ex){
                MessageBox.Show (ex.Message
                    ,FrmMain.psTitle
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Warning
                    , MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Writes every row whose due date was edited. All rows in one save share the same modified
        /// timestamp. A failing row shows its error and the loop moves on to the next row.
        /// </summary>
        private void SaveDueDates(){
            // Moving focus off the grid, closing the editor and ending the current edit push a
            // cell still being edited into its DataRow. Without this, the last edit would not be
            // Modified and would be skipped.
            Boolean bn = btnFilter.Focus();
            gridView.CloseEditor();
            Boolean bm = gridView.UpdateCurrentRow();
            this.BindingContext[taxDataView].EndCurrentEdit();
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed) {
                FrmMain.ConnectionStd.Open();
            }
            // Read once before the loop, so every row in this save gets the same modified date.
            DateTime time = FrmMain.pdTimeStamp;
            // Narrows the view to edited rows only, so taxDataView.Count and the indexer cover
            // just those rows. The view must be set back to CurrentRows afterwards or the grid
            // would keep showing only them.
            taxDataView.RowStateFilter = DataViewRowState.ModifiedCurrent;
            for (Int32 i = 0; i < taxDataView.Count; i++){
                // Parameters are filled by name but bound by position. For example, with 3 of 10
                // rows edited, Count here is 3 and i runs from 0 to 2 over just those rows.
                cmdChangeDuedate.Parameters["@Employee_ID"].Value = FrmMain.psEmployee_id;
                cmdChangeDuedate.Parameters["tax_due_date"].Value = taxDataView[i]["tax_due_date"];
                cmdChangeDuedate.Parameters["@tax_modified_date"].Value = time;
                cmdChangeDuedate.Parameters["tax_id"].Value = taxDataView [i]["tax_id"];
                try {
                    // A failure is reported for that row only; the loop carries on with the
                    // remaining edited rows.
                    cmdChangeDuedate.ExecuteNonQuery();
                }catch (Exception ex){
                    MessageBox.Show (ex.Message
                        , FrmMain.psTitle
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Warning
                        , MessageBoxDefaultButton.Button1);
                }
            }
            taxDataView.RowStateFilter = DataViewRowState.CurrentRows;
            // Marks every row Unchanged, so the next save starts with no pending rows.
            taxDataView.Table.AcceptChanges();
            // Closed after every save; the next load reopens it because of its Closed-state check.
            FrmMain.ConnectionStd.Close();
            isEditing = false;
            // Edit mode ends, so the toolbar goes back to the form's normal state.
            RefreshToolbar(toolbarState);
        }

        /// <summary>
        /// Same steps as SaveDueDates, sent to fChangeApproveDueDate for the "all" filter.
        /// </summary>
        private void SaveApproveDueDates() {
            Boolean bn = btnFilter.Focus();
            gridView.CloseEditor();
            Boolean bm = gridView.UpdateCurrentRow();
            this.BindingContext[taxDataView].EndCurrentEdit();
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed) {
                FrmMain.ConnectionStd.Open();
            }
            DateTime time = FrmMain.pdTimeStamp;
            taxDataView.RowStateFilter = DataViewRowState.ModifiedCurrent;
            for (Int32 i = 0; i < taxDataView.Count; i++){
                cmdChangeApproveDuedate.Parameters["@Employee_ID"].Value = FrmMain.psEmployee_id;
                cmdChangeApproveDuedate.Parameters["tax_due_date"].Value = taxDataView[i]["tax_due_date"];
                cmdChangeApproveDuedate.Parameters["@tax_modified_date"].Value = time;
                cmdChangeApproveDuedate.Parameters["tax_id"].Value = taxDataView [i]["tax_id"];
                try {
                    cmdChangeApproveDuedate.ExecuteNonQuery();
                }catch (Exception ex){
                    MessageBox.Show (ex.Message
                        , FrmMain.psTitle
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Warning
                        , MessageBoxDefaultButton.Button1);
                }
            }
            taxDataView.RowStateFilter = DataViewRowState.CurrentRows;
            // Resets every row to Unchanged, as in SaveDueDates.
            taxDataView.Table.AcceptChanges();
            FrmMain.ConnectionStd.Close();
            isEditing = false;
            RefreshToolbar(toolbarState);
        }

        private void FrmBankChangeDuedate_SizeChanged(object eventSender, System.EventArgs eventArgs) {
            if (FrmMain.pbFontChange) {
                // With the font-change flag set, control sizes are rescaled from the designer
                // baseline when the form is resized.
                generalPurpose.ControlsSizeGet(this, formWidth, formHeight);
            }
            // Removes the text selection the combo box shows after a resize.
            cboPaidStatus.Select(0, 0);
        }
        #endregion

        #region Others 其他
        /// <summary>
        /// 274 is WM_SYSCOMMAND, 61488 is SC_MAXIMIZE and 61728 is SC_RESTORE. Either command
        /// clears the flag, and maximize then sets it again, so the flag ends true only for
        /// maximize.
        /// </summary>
        protected override void WndProc(ref Message m) {
            if (m.Msg == 274) {
                // The mask clears the low four bits of WParam, which Windows uses internally in
                // system commands, so only the command itself is compared.
                if (((int)m.WParam & 0xFFF0) == 61488 || ((int)m.WParam & 0xFFF0) == 61728) {
                    FrmMain.pbIsMaximized = false;
                }
                if (((int)m.WParam & 0xFFF0) == 61488) {
                    FrmMain.pbIsMaximized = true;
                }
            }
            // Always passed on, so the window still maximizes or restores normally.
            base.WndProc(ref m);
        }
        #region Paint Methods 绘图
        private void FrmBankChangeDuedate_Paint(object sender, PaintEventArgs e) {
            // All drawing of the form background is handed to generalPurpose.PaintForm.
            generalPurpose.PaintForm(sender, e);
        }
        #endregion

        /// <summary>
        /// Both date editors switch the form into edit mode on their first change; later changes do
        /// nothing until a save or filter resets isEditing.
        /// </summary>
        private void repDate_EditValueChanged(object sender, System.EventArgs e) {
            if (!isEditing) {
                MarkEditing();
            }
        }

        /// <summary>
        /// Typing in the due-date editor enters edit mode even before the value changes, so Save
        /// becomes available while the user is still typing.
        /// </summary>
        private void repDueDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
            if (!isEditing) {
                MarkEditing();
            }
        }
        #endregion
       
        #endregion
    }
}
