/*
 * Loads zip code rows from tlb_Zipcode over the shared ODBC connection into the ZipCode table of a
 * typed dataset. It shows them through dvTable on an edit tab, which has combo boxes, text boxes
 * and a read-only grid, and through DataView1 on a browse tab that a country and state tree
 * filters. The MDI parent signals toolbar actions by changing this form's BackColor;
 * FormBackColorChanged reads FrmMain.pToolBar and routes to navigation, add, edit, save, restore
 * or delete. Edit state lives in the mb* flags and mstrOldValue, and ClosingCheck uses them to
 * save or discard a changed record before the record changes or the form closes. Saves run the
 * parameterized insert or update commands that SetCommands builds once in FormLoad, and an update
 * first compares the stored modify_dt with the row's copy to warn about changes made elsewhere.
 */
namespace LorveNia
{

    using System;
    using System.Collections;
    using System.Data;
    using System.Data.Odbc;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Globalization;
    using static LorveNia.LorveNiaEnum;

    /// <summary>Zip code maintenance form.</summary>
    public class FrmZipCode : MDIForm
    {
        #region Variable       

        /// <summary>
        /// Reused for every read: the zip load, the country list, the state list in FillNode and
        /// the check before an update. Each use overwrites its CommandText, and the update check
        /// also replaces its parameters.
        /// </summary>
        private OdbcCommand mcmdSelec;
        /// <summary>
        /// Used only by EditInsertData, to read back the zip_id of a row it has just inserted.
        /// </summary>
        private OdbcCommand mcmdSelec1;
        /// <summary>
        /// Its text and parameters are set once, in SetCommands. Parameters are added there without
        /// clearing, so SetCommands must run only once per form.
        /// </summary>
        private OdbcCommand mcmdInsert;
        private OdbcCommand mcmdUpdate;
        /// <summary>
        /// Its text and single parameter are rebuilt on every EditDelete.
        /// </summary>
        private OdbcCommand mcmdDelete;
        /// <summary>
        /// Row being inserted or updated, taken from the currency manager's Current when a save
        /// starts.
        /// </summary>
        private DataRowView mrowvRow;
        /// <summary>
        /// Shared reader; every use closes it before the shared connection runs another command.
        /// </summary>
        private OdbcDataReader mdreaSelec;
        /// <summary>
        /// True until FormLoad finishes and whenever the browse tab is selected;
        /// cboStateCode_SelectedIndexChanged ignores selection changes while it is set, so
        /// binding-driven changes do not start an edit.
        /// </summary>
        private bool mbNew = true;
        /// <summary>
        /// Distinct non-empty ct_zip values from tlb_City; the data source of cboStateCode and of
        /// the grid's lookup editor.
        /// </summary>
        private ArrayList marylstTmp;
        private DialogResult mDialogResult;
        /// <summary>
        /// True while an edit is live and after save or restore; cleared during save and restore so
        /// cboZipCode_SelectedIndexChanged does not call ClosingCheck in the middle of them.
        /// </summary>
        private bool mbNotInbound = false;
        /// <summary>
        /// Set by a mouse press or key press in cboStateCode, so only changes the user makes there
        /// start an edit; save and restore clear it.
        /// </summary>
        private bool mbPre;
        /// <summary>
        /// Alternates on each BackColorChanged. A handled event resets BackColor, which raises the
        /// event again; that echo finds the flag false, sets it back to true and returns, leaving
        /// the form ready for the next toolbar signal.
        /// </summary>
        private bool mbStayBackColor;
        private bool mbEditBegin = false;
        /// <summary>
        /// True from EditAddNew until a save, restore or delete.
        /// </summary>
        private bool mbAddNew;
        /// <summary>
        /// True once CboZipValid has accepted the zip code typed for the added row.
        /// </summary>
        private bool mbCboValid;
        /// <summary>
        /// Set after a key press or a state change begins an edit; ClosingCheck does nothing while
        /// it is false.
        /// </summary>
        private bool mbChanged;
        /// <summary>
        /// Form size taken in the constructor and passed to the size save and restore helpers.
        /// </summary>
        private int mintScreenX;
        private int mintScreenY;
        /// <summary>
        /// Binding position recorded just before AddNew.
        /// </summary>
        private int mintTableRowPosition = 0;
        /// <summary>
        /// Zip code accepted for the added row; once it is non-empty, typing in or clicking
        /// cboZipCode during the add shows Can_not_change.
        /// </summary>
        private string mstrOldValue;

        // Tool bar button text disabled/enabled.
        private RefreshToolbarText mTbrRefresh;
        /// <summary>
        /// Form color captured at load and put back after each toolbar color signal.
        /// </summary>
        private System.Drawing.Color mcolorBackGround;

        #endregion Variable

        #region Form component

        /// <summary>
        /// Helper for message boxes, toolbar coloring, timestamps and saving form size and state.
        /// </summary>
        private GeneralPurpose mGPurp = new GeneralPurpose();
        private dsCommon dscCommon;
        /// <summary>
        /// Sorted by zip_code over the ZipCode table. The edit controls and the edit-tab grid bind
        /// to it, and its BindingContext currency manager drives all navigation.
        /// </summary>
        private System.Data.DataView dvTable;
        /// <summary>
        /// Second view of the same table with add and delete turned off; the tree selection filters
        /// it for the browse grid.
        /// </summary>
        private System.Data.DataView DataView1;
        private System.Windows.Forms.TabControl tabCtrl;
        private System.Windows.Forms.TabPage tabEdit;
        private System.Windows.Forms.TabPage tabBrwse;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Uses dvTable as its DataSource, so picking an item moves the current record.
        /// </summary>
        private System.Windows.Forms.ComboBox cboZipCode;
        private System.Windows.Forms.TextBox txtCity;
        private System.Windows.Forms.TextBox txtCityArabic;
        /// <summary>
        /// SelectedValue is bound to state_code in dvTable.
        /// </summary>
        private System.Windows.Forms.ComboBox cboStateCode;
        /// <summary>
        /// Root nodes are countries in cntname order; FillNode adds states under them.
        /// </summary>
        private System.Windows.Forms.TreeView tvwZipCode;
        private System.Windows.Forms.Label lblZipCode;
        private System.Windows.Forms.Label lblCity;
        private System.Windows.Forms.Label lblCityArabic;
        private System.Windows.Forms.Label lblStateCode;
        private System.Windows.Forms.HelpProvider HelpProvider1;

        private DevExpress.XtraGrid.GridControl spreadBrwse;
        private DevExpress.XtraGrid.Views.Grid.GridView gridBrwseView;
        private DevExpress.XtraGrid.Columns.GridColumn devgridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn devgridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn devgridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn devgridColumn4;

        // Tab2 Spread
        private DevExpress.XtraGrid.GridControl spreadTypeList;
        private DevExpress.XtraGrid.Views.Grid.GridView gridTypeListView;
        private DevExpress.XtraGrid.Columns.GridColumn Col1;
        private DevExpress.XtraGrid.Columns.GridColumn Col2;

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        /// <summary>
        /// Lets devgridColumn4 show ct_state text for state_code values.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private System.ComponentModel.Container components;

        #endregion Form component

        #region New event

        /// <summary>Constructor.</summary>
        /// <remarks>Required for Windows Form Designer support.</remarks>
        public FrmZipCode()
        {
            //Required for Windows Form Designer support

            InitializeComponent();
            // Runs after InitializeComponent because it writes into labels and grid columns
            // created there.
            LoadLabel();

            // Assigning BackColor raises BackColorChanged if the color differs, and that first
            // event only sets mbStayBackColor.
            BackColor = FrmMain.pcSkillColor;
            // Size as set by the designer, used later as the reference size for the font-change
            // resizing.
            mintScreenX = Width;
            mintScreenY = Height;
            HelpProvider1.HelpNamespace = FrmMain.pszHelpFile;
            // The connection and command text for these three commands are assigned later.
            mcmdInsert = new OdbcCommand();
            mcmdUpdate = new OdbcCommand();
            mcmdDelete = new OdbcCommand();

            // The attached handler has an empty body.
            BindingContext[dvTable].PositionChanged += new EventHandler(FormPositionChangedEvent);
        }

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            // Only the disposing path releases the designer components.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>Component designer generated code</summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager rm = new System.ComponentModel.ComponentResourceManager(typeof(FrmZipCode));

            mcmdSelec = new OdbcCommand();
            mcmdSelec1 = new OdbcCommand();
            this.dscCommon = new dsCommon();
            this.dvTable = new System.Data.DataView();
            this.DataView1 = new System.Data.DataView();
            this.tabCtrl = new System.Windows.Forms.TabControl();
            this.tabEdit = new System.Windows.Forms.TabPage();

            this.spreadBrwse = new DevExpress.XtraGrid.GridControl();
            this.gridBrwseView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.devgridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.devgridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.devgridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.devgridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            
            this.groupBox2 = new System.Windows.Forms.GroupBox();

            this.lblStateCode = new System.Windows.Forms.Label();
            this.lblCityArabic = new System.Windows.Forms.Label();
            this.lblCity = new System.Windows.Forms.Label();
            this.lblZipCode = new System.Windows.Forms.Label();

            this.cboStateCode = new System.Windows.Forms.ComboBox();
            this.txtCityArabic = new System.Windows.Forms.TextBox();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.cboZipCode = new System.Windows.Forms.ComboBox();
            
            this.tabBrwse = new System.Windows.Forms.TabPage();

            this.spreadTypeList = new DevExpress.XtraGrid.GridControl();
            this.gridTypeListView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Col1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Col2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tvwZipCode = new System.Windows.Forms.TreeView();

            this.HelpProvider1 = new System.Windows.Forms.HelpProvider();

            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();

            ((System.ComponentModel.ISupportInitialize)(this.dscCommon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataView1)).BeginInit();
            this.tabCtrl.SuspendLayout();
            this.tabEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spreadBrwse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBrwseView)).BeginInit();

            this.groupBox2.SuspendLayout();
            this.tabBrwse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spreadTypeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTypeListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // dscCommon
            // 
            this.dscCommon.DataSetName = "dsCommon";
            this.dscCommon.Locale = new System.Globalization.CultureInfo("en-US");
            this.dscCommon.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dvTable
            // 
            this.dvTable.Sort = "zip_code";
            this.dvTable.Table = this.dscCommon.ZipCode;

            // 
            // DataView1
            // 
            this.DataView1.AllowDelete = false;
            this.DataView1.AllowNew = false;
            this.DataView1.Table = this.dscCommon.ZipCode;
            // 
            // tabCtrl
            // 
            this.tabCtrl.Controls.Add(this.tabEdit);
            this.tabCtrl.Controls.Add(this.tabBrwse);
            this.tabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HelpProvider1.SetHelpNavigator(this.tabCtrl, System.Windows.Forms.HelpNavigator.Topic);
            this.tabCtrl.Location = new System.Drawing.Point(0, 0);
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.SelectedIndex = 0;
            this.HelpProvider1.SetShowHelp(this.tabCtrl, true);
            this.tabCtrl.Size = new System.Drawing.Size(589, 479);
            this.tabCtrl.TabIndex = 1;
            this.tabCtrl.TabStop = false;
            this.tabCtrl.SelectedIndexChanged += new System.EventHandler(this.tabCtrl_SelectedIndexChanged);
            // 
            // tabEdit
            // 
            this.tabEdit.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabEdit.Controls.Add(this.spreadBrwse);
            this.tabEdit.Controls.Add(this.groupBox2);
            this.HelpProvider1.SetHelpNavigator(this.tabEdit, System.Windows.Forms.HelpNavigator.Topic);
            this.tabEdit.Location = new System.Drawing.Point(4, 27);
            this.tabEdit.Name = "tabEdit";
            this.HelpProvider1.SetShowHelp(this.tabEdit, true);
            this.tabEdit.Size = new System.Drawing.Size(581, 448);
            this.tabEdit.TabIndex = 0;
            this.tabEdit.Text = "tabEdit";
            this.tabEdit.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPage_OnPaint);
            // 
            // spreadBrwse
            // 
            this.spreadBrwse.DataSource = this.dvTable;
            this.spreadBrwse.Location = new System.Drawing.Point(31, 191);
            this.spreadBrwse.MainView = this.gridBrwseView;
            this.spreadBrwse.Name = "spreadBrwse";
            this.spreadBrwse.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1});
            this.spreadBrwse.Size = new System.Drawing.Size(518, 238);
            this.spreadBrwse.TabIndex = 2;
            this.spreadBrwse.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridBrwseView});
            // 
            // gridBrwseView
            // 
            this.gridBrwseView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.devgridColumn1,
            this.devgridColumn2,
            this.devgridColumn3,
            this.devgridColumn4});
            this.gridBrwseView.GridControl = this.spreadBrwse;
            this.gridBrwseView.Name = "gridBrwseView";
            this.gridBrwseView.OptionsBehavior.Editable = false;
            this.gridBrwseView.OptionsBehavior.ReadOnly = true;
            this.gridBrwseView.OptionsView.ShowGroupPanel = false;
            // 
            // devgridColumn1
            // 
            this.devgridColumn1.Caption = "devgridColumn1";
            this.devgridColumn1.FieldName = "zip_code";
            this.devgridColumn1.Name = "devgridColumn1";
            this.devgridColumn1.Visible = true;
            this.devgridColumn1.VisibleIndex = 0;
            this.devgridColumn1.Width = 93;
            // 
            // devgridColumn2
            // 
            this.devgridColumn2.Caption = "devgridColumn2";
            this.devgridColumn2.FieldName = "ct_state";
            this.devgridColumn2.Name = "devgridColumn2";
            this.devgridColumn2.Visible = true;
            this.devgridColumn2.VisibleIndex = 1;
            this.devgridColumn2.Width = 161;
            // 
            // devgridColumn3
            // 
            this.devgridColumn3.Caption = "devgridColumn3";
            this.devgridColumn3.FieldName = "city";
            this.devgridColumn3.Name = "devgridColumn3";
            this.devgridColumn3.Visible = true;
            this.devgridColumn3.VisibleIndex = 2;
            this.devgridColumn3.Width = 163;
            // 
            // devgridColumn4
            // 
            this.devgridColumn4.Caption = "devgridColumn4";
            this.devgridColumn4.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.devgridColumn4.FieldName = "state_code";
            this.devgridColumn4.Name = "devgridColumn4";
            this.devgridColumn4.Visible = true;
            this.devgridColumn4.VisibleIndex = 3;
            this.devgridColumn4.Width = 80;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblStateCode);
            this.groupBox2.Controls.Add(this.lblCityArabic);
            this.groupBox2.Controls.Add(this.lblCity);
            this.groupBox2.Controls.Add(this.lblZipCode);
            this.groupBox2.Controls.Add(this.cboStateCode);
            this.groupBox2.Controls.Add(this.txtCityArabic);
            this.groupBox2.Controls.Add(this.txtCity);
            this.groupBox2.Controls.Add(this.cboZipCode);
            this.groupBox2.Location = new System.Drawing.Point(31, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(518, 181);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            // 
            // lblStateCode
            // 
            this.lblStateCode.Location = new System.Drawing.Point(12, 137);
            this.lblStateCode.Name = "lblStateCode";
            this.lblStateCode.Size = new System.Drawing.Size(240, 17);
            this.lblStateCode.TabIndex = 8;
            this.lblStateCode.Text = "lblStateCode";
            this.lblStateCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCityArabic
            // 
            this.lblCityArabic.Location = new System.Drawing.Point(12, 103);
            this.lblCityArabic.Name = "lblCityArabic";
            this.lblCityArabic.Size = new System.Drawing.Size(240, 22);
            this.lblCityArabic.TabIndex = 7;
            this.lblCityArabic.Text = "lblCityArabic";
            this.lblCityArabic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCity
            // 
            this.lblCity.Location = new System.Drawing.Point(12, 74);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(240, 17);
            this.lblCity.TabIndex = 6;
            this.lblCity.Text = "lblCity";
            this.lblCity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblZipCode
            // 
            this.lblZipCode.Location = new System.Drawing.Point(12, 34);
            this.lblZipCode.Name = "lblZipCode";
            this.lblZipCode.Size = new System.Drawing.Size(240, 22);
            this.lblZipCode.TabIndex = 5;
            this.lblZipCode.Text = "lblZipCode";
            this.lblZipCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboStateCode
            // 
            this.cboStateCode.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dvTable, "state_code", true));
            this.cboStateCode.DisplayMember = "ct_state";
            this.cboStateCode.Location = new System.Drawing.Point(260, 136);
            this.cboStateCode.Name = "cboStateCode";
            this.cboStateCode.Size = new System.Drawing.Size(180, 26);
            this.cboStateCode.TabIndex = 3;
            this.cboStateCode.Text = "cboStateCode";
            this.cboStateCode.ValueMember = "state_code";
            this.cboStateCode.SelectedIndexChanged += new System.EventHandler(this.cboStateCode_SelectedIndexChanged);
            this.cboStateCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboStateCode_KeyDown);
            this.cboStateCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditItem_KeyPressed);
            this.cboStateCode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboStateCode_MouseDown);
            // 
            // txtCityArabic
            // 
            this.txtCityArabic.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvTable, "city", true));
            this.txtCityArabic.Location = new System.Drawing.Point(260, 104);
            this.txtCityArabic.Name = "txtCityArabic";
            this.txtCityArabic.Size = new System.Drawing.Size(180, 26);
            this.txtCityArabic.TabIndex = 2;
            this.txtCityArabic.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditItem_KeyDown);
            this.txtCityArabic.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditItem_KeyPressed);
            // 
            // txtCity
            // 
            this.txtCity.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvTable, "ct_state", true));
            this.txtCity.Location = new System.Drawing.Point(260, 72);
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new System.Drawing.Size(180, 26);
            this.txtCity.TabIndex = 1;
            this.txtCity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditItem_KeyDown);
            this.txtCity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditItem_KeyPressed);
            // 
            // cboZipCode
            // 
            this.cboZipCode.DataSource = this.dvTable;
            this.cboZipCode.DisplayMember = "zip_code";
            this.cboZipCode.ItemHeight = 18;
            this.cboZipCode.Location = new System.Drawing.Point(260, 35);
            this.cboZipCode.Name = "cboZipCode";
            this.cboZipCode.Size = new System.Drawing.Size(140, 26);
            this.cboZipCode.TabIndex = 0;
            this.cboZipCode.ValueMember = "zip_code";
            this.cboZipCode.SelectedIndexChanged += new System.EventHandler(this.cboZipCode_SelectedIndexChanged);
            this.cboZipCode.Click += new System.EventHandler(this.cboZipCode_Click);
            this.cboZipCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboZipCode_KeyDown);
            this.cboZipCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboZipCode_KeyPress);
            this.cboZipCode.Validating += new System.ComponentModel.CancelEventHandler(this.cboZipCode_Validate);
            // 
            // tabBrwse
            // 
            this.tabBrwse.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabBrwse.Controls.Add(this.splitContainerControl1);
            this.tabBrwse.Location = new System.Drawing.Point(4, 27);
            this.tabBrwse.Name = "tabBrwse";
            this.tabBrwse.Size = new System.Drawing.Size(581, 448);
            this.tabBrwse.TabIndex = 1;
            this.tabBrwse.Text = "tabBrwse";
            this.tabBrwse.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPage_OnPaint);
            // 
            // spreadTypeList
            // 
            this.spreadTypeList.DataSource = this.DataView1;
            this.spreadTypeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spreadTypeList.Location = new System.Drawing.Point(0, 0);
            this.spreadTypeList.MainView = this.gridTypeListView;
            this.spreadTypeList.Name = "spreadTypeList";
            this.spreadTypeList.Size = new System.Drawing.Size(334, 448);
            this.spreadTypeList.TabIndex = 1;
            this.spreadTypeList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridTypeListView});
            // 
            // gridTypeListView
            // 
            this.gridTypeListView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.Col1,
            this.Col2});
            this.gridTypeListView.GridControl = this.spreadTypeList;
            this.gridTypeListView.Name = "gridTypeListView";
            this.gridTypeListView.OptionsBehavior.Editable = false;
            this.gridTypeListView.OptionsBehavior.ReadOnly = true;
            this.gridTypeListView.OptionsView.ShowGroupPanel = false;
            // 
            // Col1
            // 
            this.Col1.Caption = "Col1";
            this.Col1.FieldName = "ct_state";
            this.Col1.Name = "Col1";
            this.Col1.Visible = true;
            this.Col1.VisibleIndex = 0;
            this.Col1.Width = 194;
            // 
            // Col2
            // 
            this.Col2.Caption = "Col2";
            this.Col2.FieldName = "zip_code";
            this.Col2.Name = "Col2";
            this.Col2.Visible = true;
            this.Col2.VisibleIndex = 1;
            this.Col2.Width = 79;
            // 
            // tvwZipCode
            // 
            this.tvwZipCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwZipCode.Location = new System.Drawing.Point(0, 0);
            this.tvwZipCode.Name = "tvwZipCode";
            this.tvwZipCode.Size = new System.Drawing.Size(241, 448);
            this.tvwZipCode.TabIndex = 0;
            this.tvwZipCode.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwZipCode_AfterSelect);
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.tvwZipCode);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.spreadTypeList);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(581, 448);
            this.splitContainerControl1.SplitterPosition = 241;
            this.splitContainerControl1.TabIndex = 2;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.DisplayMember = "ct_state";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.NullText = "";
            this.repositoryItemLookUpEdit1.ValueMember = "state_code";
            // 
            // FrmZipCode
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(589, 479);
            this.Controls.Add(this.tabCtrl);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.HelpProvider1.SetHelpKeyword(this, "FrmZip");
            this.HelpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(rm.GetObject("$this.Icon")));
            this.Name = "FrmZipCode";
            this.HelpProvider1.SetShowHelp(this, true);
            this.Tag = "FrmZip";
            this.Text = "zip_code";

            this.Activated += new System.EventHandler(this.FormActivated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormClosing);
            this.Load += new System.EventHandler(this.FormLoad);
            this.Shown += new System.EventHandler(this.FormResize);
            this.BackColorChanged += new System.EventHandler(this.FormBackColorChanged);
            this.Enter += new System.EventHandler(this.FormActivated);
            
            ((System.ComponentModel.ISupportInitialize)(this.dscCommon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataView1)).EndInit();
            this.tabCtrl.ResumeLayout(false);            
            this.tabEdit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spreadBrwse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBrwseView)).EndInit();

            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabBrwse.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spreadTypeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTypeListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();

            this.ResumeLayout(false);
        }
        #endregion New event

        #region Load event
        /// <summary>Form Load Event Handler.</summary>
        private void FormLoad(object sender, System.EventArgs e)
        {
            // Applies the main form's grid font to both grids.
            FrmMain.SetGridViewFont(gridBrwseView);
            FrmMain.SetGridViewFont(gridTypeListView);

            //set the various combo boxes to the data from the odbc table
            marylstTmp = new ArrayList();
            // Both select commands share FrmMain.ConnectionStd with the save commands.
            mcmdSelec.Connection = FrmMain.ConnectionStd;
            mcmdSelec1.Connection = FrmMain.ConnectionStd;

            // Fills marylstTmp, which then supplies the items of cboStateCode and of the lookup
            // editor.
            FrmMain.SetComboBoxData("select distinct ct_zip from dbo.tlb_City where ct_zip != '' order by ct_zip", marylstTmp);

            cboStateCode.DataSource = marylstTmp;

            // Under en-US the query returns a blank literal as ct_state and the stored
            // ct_state_arab column; under other cultures the two are reversed. zip_name comes from
            // DBO.F_ZipName, and rows come ordered by zip_code and then state_code.
            if (CultureInfo.CurrentCulture.Name == "en-US")
                mcmdSelec.CommandText = "SELECT  zip_id, zip_code " +
                    ",DBO.F_ZipName(zip_name,state_code,zip_code) as zip_name ,state_code,' ' as  ct_state ,ct_state_arab,effect_from " +
                    "FROM         tlb_Zipcode order by zip_code ,state_code";
            else
                mcmdSelec.CommandText = "SELECT  zip_id, zip_code " +
                    ",DBO.F_ZipName(zip_name,state_code,zip_code) as zip_name ,state_code,' ' as  ct_state_arab,ct_state,effect_from " +
                    "FROM         tlb_Zipcode order by zip_code ,state_code";

            // Opens the shared connection only if it is closed, so a connection the caller left
            // open is reused.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            // Any load failure is swallowed, leaving the table empty or partly filled.
            try
            {
                dscCommon.ZipCode.Load(mcmdSelec.ExecuteReader());
            }
            catch
            {
            }
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            // Chooses the English or Arabic country name by FrmMain.psLanguage rather than by
            // culture; both orders follow cntname.
            if (FrmMain.psLanguage == GeneralPurpose.gsAMERICAN)
                mcmdSelec.CommandText = "SELECT cntname FROM tlb_Country order by cntname";
            else
                mcmdSelec.CommandText = "SELECT cntarab FROM tlb_Country order by cntname";

            // Each country becomes a root node in query order, and FillNode later finds these
            // nodes by index.
            mdreaSelec = mcmdSelec.ExecuteReader();
            while
                (mdreaSelec.Read())
            {
                try
                {
                    // A failure to add one node is skipped, and the loop goes on.
                    tvwZipCode.Nodes.Add(new TreeNode(mdreaSelec[0].ToString()));
                }
                catch
                {
                }
            }
            mdreaSelec.Close();

            // SetCommands must run before any save. FillNode needs the country nodes added above.
            SetCommands();
            FillNode();
            repositoryItemLookUpEdit1.DataSource = marylstTmp;
            // Closes the connection until the next save or delete reopens it.
            FrmMain.ConnectionStd.Close();
            Cursor.Current = Cursors.Default;

            // Selecting the first item moves dvTable's current record to position 0; an empty view
            // keeps no selection.
            if (dvTable.Count > 0)
                cboZipCode.SelectedIndex = 0;

            mcolorBackGround = this.BackColor;
            mTbrRefresh = RefreshToolbarText.EnableAllExceptSaveRestoreRecurring;
            RefreshToolBarText(mTbrRefresh);
            // From here on, cboStateCode changes can start an edit if mbPre is set.
            mbNew = false;

            // For Main form resize.
            this.SizeChanged += new System.EventHandler(this.FormResize);
            // Puts back the size and state that SaveFormState stored when the form last closed.
            mGPurp.GetFormState(this);

            // pbIsMaximized is kept by WndProc, so a form opened while maximized gets its controls
            // resized at once.
            if (FrmMain.pbIsMaximized == true)
                FormResize(this, new System.EventArgs());
        }

        #endregion Load event

        /// <summary>
        /// Fetches localized captions by key through FrmMain.GetWord. The grid captions copy the
        /// label texts: devgridColumn2 and Col1 show ct_state under lblCity's text, matching the
        /// txtCity binding.
        /// </summary>
        public void LoadLabel()
        {
            lblZipCode.Text = FrmMain.GetWord("lblOTPay250");
            lblCity.Text = FrmMain.GetWord("lblOTPay200");
            lblCityArabic.Text = FrmMain.GetWord("lblOTPay150");
            lblStateCode.Text = FrmMain.GetWord("lblWeekBreak");

            this.devgridColumn1.Caption = this.lblZipCode.Text;
            this.devgridColumn2.Caption = this.lblCity.Text;
            this.devgridColumn3.Caption = this.lblCityArabic.Text;
            this.devgridColumn4.Caption = this.lblStateCode.Text;
            this.Col1.Caption = this.lblCity.Text;
            this.Col2.Caption = this.lblZipCode.Text;

            this.tabEdit.Text = FrmMain.GetWord("tabEdit");
            this.tabBrwse.Text = FrmMain.GetWord("tabBrwse");
            // When the main form's font was changed, records the control sizes against the size
            // captured in the constructor.
            if(FrmMain.pbFontChange)
                mGPurp.ControlsSizeSave( this,mintScreenX, mintScreenY); 
        }

        #region FormActivated->ActivateForm
        /// <summary>FormActivated Event.(from private sub Tab_SelectedIndexChanged)</summary>
        private void FormActivated(object sender, System.EventArgs e)
        {
            // Activated and Enter both route here, so the toolbar and the record count refresh
            // whenever the form gains focus.
            tabCtrl_SelectedIndexChanged(sender, e);
        }
        #endregion FormActivated->ActivateForm

        #region SetCommands
        /// <summary>Prepare the insert, update and delete commands.</summary>
        private void SetCommands()
        {
            // All three commands run on the shared connection, which the callers open and close.
            mcmdInsert.Connection = FrmMain.ConnectionStd;
            mcmdUpdate.Connection = FrmMain.ConnectionStd;
            mcmdDelete.Connection = FrmMain.ConnectionStd;

            //Insert command
            if (CultureInfo.CurrentCulture.Name == "en-US")
                mcmdInsert.CommandText = "INSERT INTO tlb_Zipcode(zip_code,state_code,country_code,ct_state,ct_state_arab,emp_id,modify_dt) " +
                    "VALUES(?,?,'',?,?,?,?)";
            else
                mcmdInsert.CommandText = "INSERT INTO tlb_Zipcode(zip_code,state_code,country_code,ct_state,ct_state_arab,emp_id,modify_dt) " +
                    "VALUES(?,?,'',?,?,?,?)";
            // ODBC binds ? markers by position, not by name, so these Add calls must follow the
            // column order of VALUES: zip_code, state_code, ct_state, then the "city" parameter
            // for ct_state_arab, emp_id and modify_dt. country_code is a literal. The names only
            // let EditInsertData set values.
            mcmdInsert.Parameters.Add("zip_code", OdbcType.NVarChar, 10);
            mcmdInsert.Parameters.Add("state_code", OdbcType.NVarChar, 15);
            mcmdInsert.Parameters.Add("ct_state", OdbcType.NVarChar, 50);
            mcmdInsert.Parameters.Add("city", OdbcType.NVarChar, 50);
            mcmdInsert.Parameters.Add("emp_id", OdbcType.NVarChar, 10);
            mcmdInsert.Parameters.Add("modify_dt", OdbcType.DateTime);

            //Update command
            if (CultureInfo.CurrentCulture.Name == "en-US")
                mcmdUpdate.CommandText = "UPDATE tlb_Zipcode " +
                   "SET zip_code = ?,state_code = ?,country_code = '',ct_state = ?,ct_state_arab = ?,emp_id = ?,modify_dt = ? " +
                   "WHERE zip_id = ?";
            else
                mcmdUpdate.CommandText = "UPDATE tlb_Zipcode " +
                  "SET zip_code = ?,state_code = ?,country_code = '',ct_state = ?,ct_state_arab = ?,emp_id = ?,modify_dt = ? " +
                  "WHERE zip_id = ?";
            // Same positional rule; the six SET values come first and zip_id comes last for the
            // WHERE clause.
            mcmdUpdate.Parameters.Add("zip_code", OdbcType.NVarChar, 10);
            mcmdUpdate.Parameters.Add("state_code", OdbcType.NVarChar, 15);
            mcmdUpdate.Parameters.Add("ct_state", OdbcType.NVarChar, 50);
            mcmdUpdate.Parameters.Add("city", OdbcType.NVarChar, 50);
            mcmdUpdate.Parameters.Add("emp_id", OdbcType.NVarChar, 10);
            mcmdUpdate.Parameters.Add("modify_dt", OdbcType.DateTime);
            mcmdUpdate.Parameters.Add("zip_id", OdbcType.Int);
        }
        #endregion SetCommands

        #region FormClosing->ClosingCheck
        /// <summary>ClosingCheck data Method</summary>
        private void ClosingCheck()
        {
            // Any exception from saving or restoring is shown in a message box instead of being
            // passed to the caller.
            try
            {
                // A record with no keystroke since EditBegin is left alone.
                if (mbChanged == true)
                {
                    // With an empty view there is no record to save or discard.
                    if (this.BindingContext[dvTable].Count != 0)
                    {
                        // During an add or edit the user chooses. No discards the changes; any
                        // other answer calls EditSave.
                        if (mbAddNew | mbEditBegin)
                        {
                            mDialogResult = mGPurp.SendMessageBoxR(ErrorMessageR.Do_you_want_to_save_changes);

                            if (mDialogResult == DialogResult.No)
                            {
                                // Cleared so selection changes during the restore do not call
                                // ClosingCheck again.
                                mbNotInbound = false;
                                EditRestore();
                            }
                            else
                                EditSave();
                        }
                        else
                        {
                            // Changes with no add or edit under way are discarded without asking.
                            EditRestore();
                        }
                    }
                }
            }

            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            // Cleared whatever the outcome, including after an exception.
            mbEditBegin = false;
        }
        #endregion FormClosing->ClosingCheck

        #region RefreshToolbarText
        /// <summary>
        /// Toolbar of text and buttons refresh function.
        /// </summary>
        private void RefreshToolBarText(RefreshToolbarText RefreshTbrText)
        {
            // Set Toolbar and Menuset style.
            mGPurp.RefreshColor(this, RefreshTbrText, "");
        }

        /// <summary>Set color for invalidate event surely to happen on the parent form.</summary>
        private void RefreshParentForm()
        {
            // Setting the parent to AliceBlue and back changes its color twice, so the parent gets
            // BackColorChanged even though its color ends up as before, unless it was already
            // AliceBlue.
            System.Drawing.Color colorbackup = this.ParentForm.BackColor;
            this.ParentForm.BackColor = System.Drawing.Color.AliceBlue;

            // Reset Color.
            this.ParentForm.BackColor = colorbackup;
        }
        #endregion RefreshToolbarText

        #region FormClosing_ChangeBackColorEvent
        /// <summary>FormClosing Event Handler.</summary>
        private void FormClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Stores the size and state that GetFormState reads on the next load.
            mGPurp.SaveFormState(this, mintScreenX, mintScreenY);

            // Pending changes are saved or discarded while the form's data is still available.
            ClosingCheck();
            // These flags choose the menu and toolbar state of the main form after this form
            // closes.
            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = MenuRefresh.DefaultZipCode;
            FrmMain.pTbrRefresh = RefreshToolbarText.DisableAll;

            // Runs after the flags are set, so the parent's color change happens with the new
            // values already in place.
            RefreshParentForm();
            base.Dispose();
        }
        #endregion FormClosing_ChangeBackColorEvent

        #region EditItem_KeyPressed
        /// <summary>
        /// The first character typed into an idle field starts editing.
        /// </summary>
        private void EditItem_KeyPressed(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // During an add or edit, keystrokes pass through with no further action.
            if (mbAddNew == true | mbEditBegin == true)
                return;
            // Enter (13) and Escape (27) do not start an edit.
            if (e.KeyChar == 13 | e.KeyChar == 27)
                return;

            // EditBegin clears mbChanged, so mbChanged must be set after it or ClosingCheck would
            // skip this record.
            EditBegin();
            mbChanged = true;
        }
        #endregion EditItem_KeyPressed

        #region BackColorChanged
        /// <summary>Toolbar of text and buttons refresh function.</summary>
        /// <remarks>Executed The Event Be accept from FormMDI (Toolbar an Print).</remarks>
        /// <param name="sender">System.Object.</param>
        /// <param name="e">System.EventArgs.</param>
        private void FormBackColorChanged(object sender, System.EventArgs e)
        {
            // Only every second event is handled; see mbStayBackColor.
            if (mbStayBackColor == false)
            {
                mbStayBackColor = true;
                return;
            }

            mbStayBackColor = false;
            // Puts back the form's own color, which raises the echo event that the check above
            // ignores.
            this.BackColor = mcolorBackGround;

            // The action comes from FrmMain.pToolBar, which the main form sets before changing
            // this form's color.
            switch (FrmMain.pToolBar)
            {
                //declare MoveFirst process
                case TableMovementText.MoveFirst:
                    // Pending changes are settled before the position moves.
                    ClosingCheck();
                    this.BindingContext[dvTable].Position = 0;
                    return;

                //declare MovePrevious process
                case TableMovementText.MovePrevious:
                    ClosingCheck();
                    // The currency manager keeps Position between 0 and Count-1, so MovePrevious
                    // on the first row stays there, and MoveNext on the last row stays there.
                    this.BindingContext[dvTable].Position =
                        this.BindingContext[dvTable].Position - 1;
                    return;

                //declare MoveNext process
                case TableMovementText.MoveNext:
                    ClosingCheck();
                    this.BindingContext[dvTable].Position =
                        this.BindingContext[dvTable].Position + 1;
                    return;

                //declare MoveLast process
                case TableMovementText.MoveLast:
                    ClosingCheck();
                    this.BindingContext[dvTable].Position =
                        this.BindingContext[dvTable].Count - 1;
                    // On an empty view this is -1.
                    return;

                //declare EditAdd process
                case TableMovementText.RecordAdd:
                    ClosingCheck();
                    try
                    {
                        // Commits values still held in the controls; if the commit fails, the
                        // message is shown and no row is added.
                        this.BindingContext[dvTable].EndCurrentEdit();
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        return;
                    }

                    EditAddNew();
                    // The grid stays disabled during the add, so its selection cannot move off the
                    // new row; save or restore enables it again.
                    spreadBrwse.Enabled = false;
                    return;

                //declare EditResore process
                case TableMovementText.RecordRestore:
                    // Cleared so the restore's position changes do not call ClosingCheck.
                    mbNotInbound = false;
                    EditRestore();
                    return;

                //declare EditSave process
                case TableMovementText.RecordSave:
                    EditSave();
                    spreadBrwse.Enabled = true;
                    return;

                //declare EditBegin process
                case TableMovementText.RecordEdit:
                    // With no rows there is nothing to edit.
                    if (dvTable.Count == 0)
                        return;
                    EditBegin();
                    return;

                //declare EditCancelDelete process
                case TableMovementText.RecordDelete:
                    if (dvTable.Count == 0)
                        return;

                    // Focus moves to the zip combo before the question is asked.
                    cboZipCode.Select();

                    mDialogResult =
                        mGPurp.SendMessageBoxR(ErrorMessageR.Do_you_want_to_delete_record);
                    if (mDialogResult == DialogResult.Yes)
                    {
                        EditDelete();
                    }
                    // Uses break instead of return, so the grid and toolbar are reset whether or
                    // not the user agreed to delete.
                    break;

                default:
                    return;
            }
            spreadBrwse.Enabled = true;
            RefreshToolBarText(RefreshToolbarText.EnableAllExceptSaveRestoreRecurring);
        }
        #endregion BackColorChanged

        #region EditBegin
        /// <summary>Begin editing the current record, or offer to add one when there is none.</summary>
        private void EditBegin()
        {
            // With rows present, edit mode begins: the grid is disabled, mbChanged is cleared so
            // callers can set it, and the toolbar allows only save and restore.
            if (dvTable.Count != 0)
            {
                mbEditBegin = true;
                spreadBrwse.Enabled = false;
                mbChanged = false;
                // Lets a zip combo selection change run ClosingCheck from now on.
                mbNotInbound = true;
                RefreshToolBarText(RefreshToolbarText.DisableAllExceptSaveRestore);
                return;
            }

            // With no rows, the user is offered an add; declining restores the idle state.
            mGPurp.SendMessageBox(ErrorMessage.No_Record_Found);
            if (mGPurp.SendMessageBoxR(ErrorMessageR.Do_you_want_to_add_new) == DialogResult.Yes)
                EditAddNew();
            else
                EditRestore();
        }
        #endregion EditBegin

        #region EditInsertData
        /// <summary>SQL New Insert Data Method</summary>
        private void EditInsertData()
        {
            //Declare Variables

            System.DateTime dFirstTimeStamp;
            // Shows the wait cursor until the insert and the read-back finish.
            System.Windows.Forms.Cursor crsrOld = System.Windows.Forms.Cursors.WaitCursor;

            // Update Changes to the database.
            Cursor.Current = crsrOld;
            // EditSave sets FrmMain.pdTimeStamp just before calling here, so the row and the
            // database get the same stamp.
            dFirstTimeStamp = FrmMain.pdTimeStamp;

            // The Selected Row

            mrowvRow = (System.Data.DataRowView)BindingContext[dvTable].Current;

            // Values are set by name, while SetCommands fixes their positions; the "city"
            // parameter carries the row's city field into ct_state_arab.
            mcmdInsert.Parameters["emp_id"].Value = FrmMain.psEmployee_id;
            mcmdInsert.Parameters["zip_code"].Value = mrowvRow["zip_code"];
            mcmdInsert.Parameters["ct_state"].Value = mrowvRow["ct_state"];
            mcmdInsert.Parameters["city"].Value = mrowvRow["city"];
            mcmdInsert.Parameters["state_code"].Value = mrowvRow["state_code"];
            mcmdInsert.Parameters["modify_dt"].Value = dFirstTimeStamp;

            // Insert command execute.
            try
            {
                // Runs on the connection that EditSave opened.
                mcmdInsert.ExecuteNonQuery();

                // Reads the new key back by zip_code, and only the first returned row is used.
                mcmdSelec1.CommandText = "SELECT zip_id FROM tlb_Zipcode WHERE zip_code = ?";
                // Cleared because the same command runs again on every insert.
                mcmdSelec1.Parameters.Clear();
                mcmdSelec1.Parameters.Add("zip_code", OdbcType.NVarChar, 10).Value = mrowvRow["zip_code"];

                mdreaSelec = mcmdSelec1.ExecuteReader();
                if (mdreaSelec.Read())
                {
                    try
                    {
                        // If zip_id cannot be read, the row keeps the value it already had.
                        mrowvRow["zip_id"] = mdreaSelec.GetInt32(0);
                    }
                    catch
                    { }
                }

                mdreaSelec.Close();

                // Stores the same stamp the database got, so a later update's comparison finds
                // them equal.
                mrowvRow["modify_dt"] = dFirstTimeStamp;
                mrowvRow.EndEdit();

            }
            catch (System.Exception ex)
            {
                // A failed insert is only reported; EditSave still accepts the table's changes
                // afterward.
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            Cursor.Current = Cursors.Default;

        }
        #endregion EditInsertData

        #region cboZipCode_KeyPress->cboZipValid check
        /// <summary>Stop list moving while adding.</summary>
        private void cboZipCode_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // During an add, the arrow keys are swallowed so the combo cannot move dvTable off the
            // new row.
            if ((e.KeyCode == Keys.Down | e.KeyCode == Keys.Up) & mbAddNew)
                e.Handled = true;
        }

        /// <summary>
        /// Enter either validates a new zip code or jumps to the matching item. Other keys are
        /// blocked once a new zip code has been accepted.
        /// </summary>
        private void cboZipCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // During an add with no accepted zip yet, Enter validates and, on success, moves
                // focus to the next control.
                if (mbAddNew == true & mbCboValid == false)
                {
                    CboZipValid();

                    if (mbCboValid == false)
                        return;

                    this.ProcessTabKey(true);
                    return;
                }

                // FindString matches by prefix, so typing "12" and pressing Enter selects the
                // first zip starting with "12". No match gives -1, which clears the selection.
                cboZipCode.SelectedIndex = cboZipCode.FindString(cboZipCode.Text);
                // Focus moves on only while an edit is in progress.
                if (mbEditBegin == false)
                    return;

                this.ProcessTabKey(true);
                return;
            }

            // After the new zip code has been accepted, any further key is rejected with
            // Can_not_change.
            if (mbAddNew == true & !string.IsNullOrEmpty(mstrOldValue))
            {
                mGPurp.SendMessageBox(ErrorMessage.Can_not_change);
                e.Handled = true;
            }
        }
        #endregion cboZip_KeyPress->cboZipValid check

        #region cboZipCode_SelectedIndexChanged
        /// <summary>
        /// A selection change during an add or edit runs ClosingCheck, which saves or discards the
        /// changes.
        /// </summary>
        private void cboZipCode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if ((mbAddNew | mbEditBegin) & mbNotInbound)
                ClosingCheck();
        }
        #endregion cboZipCode_SelectedIndexChanged

        #region cboZipValid
        /// <summary>ZipCode an existing check.</summary>
        private void CboZipValid()
        {
            //---------
            // validate
            //---------

            // Declare variables.

            string strZipCode = cboZipCode.Text.Trim();

            // Search if there is already one by the Text you pass in.

            if (string.IsNullOrEmpty(strZipCode) == true)
                return;

            // Kept so the selection can be put back if the typed code already exists.
            int iIndex = cboZipCode.SelectedIndex;
            // FindStringExact compares whole item texts without regard to case, over every zip
            // code in dvTable. Typing "A100" when "a100" exists counts as a duplicate.
            int iFindIndex = cboZipCode.FindStringExact(strZipCode);
            if (iFindIndex == -1)
            {
                //If not exist and add new, you set the current row to the new value, so the table is 'repaired'.
                if (string.IsNullOrEmpty(mstrOldValue))
                {
                    // Only the first accepted code is written to the current row; after that, a
                    // new code without a match changes nothing.
                    mstrOldValue = strZipCode;
                    mrowvRow = (System.Data.DataRowView)BindingContext[dvTable].Current;
                    // Sets zip_code on the new row, which is the current row after AddNew.
                    mrowvRow["zip_code"] = strZipCode;
                    mbCboValid = true;
                }
            }
            else
            {
                // For a duplicate, the code shows Existing_Code, puts back the earlier selection
                // and refocuses the combo. mbCboValid stays false, so Enter will not move on.
                mGPurp.SendMessageBox(ErrorMessage.Existing_Code);
                cboZipCode.SelectedIndex = iIndex;
                cboZipCode.Select();
                return;
            }
        }
        #endregion cboZipValid

        #region cboZipCode_Validating
        /// <summary>check validation cboZip.</summary>
        private void cboZipCode_Validate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Leaving the combo during an add runs the same check. e.Cancel is never set, so focus
            // can still leave after the duplicate message.
            if (mbAddNew == true)
            {
                if (mbCboValid == false)
                    CboZipValid();
            }
        }
        #endregion cboZipCode_Validating

        #region PopulateDataCondition
        /// <summary>cboZip list compound text during.</summary>
        private void cboZipCode_Click(object sender, System.EventArgs e)
        {
            // Clicking the combo after the new zip has been accepted only shows Can_not_change.
            if (mbAddNew & !string.IsNullOrEmpty(mstrOldValue))
            {
                mGPurp.SendMessageBox(ErrorMessage.Can_not_change);
            }
        }
        #endregion PopulateDataCondition

        #region EditAddNew
        /// <summary>CntAdd</summary>
        private void EditAddNew()
        {
            // Records where the user was before the new row is appended.
            mintTableRowPosition = this.BindingContext[dvTable].Position;

            // AddNew appends a new row to dvTable and makes it the current record.
            this.BindingContext[dvTable].AddNew();
            mbAddNew = true;
            // Emptied so CboZipValid will accept the first code typed for this row.
            mstrOldValue = string.Empty;
            // Clears the combo text so the user starts from a blank zip code.
            cboZipCode.ResetText();
            cboZipCode.SelectedText = string.Empty;
            cboZipCode.Select();
            mbCboValid = false;
            RefreshToolBarText(RefreshToolbarText.DisableAllExceptSaveEditRestore);
        }
        #endregion CntAdd

        #region EditSave
        /// <summary>CntSave</summary>
        private void EditSave()
        {
            mbNotInbound = false;
            bool bRestore = false;

            // Moving focus validates the control that had it, which writes its bound value into
            // the row before the row is read.
            if (cboZipCode.Focused == false)
                cboZipCode.Select();

            // Switching to index 1 and back makes the SelectedValue binding write the index 0
            // value, and EndCurrentEdit then commits it to the row.
            if (cboStateCode.SelectedIndex == 0)
            {
                cboStateCode.SelectedIndex = 1;
                cboStateCode.SelectedIndex = 0;
                this.BindingContext[dvTable].EndCurrentEdit();
            }

            // A blank zip_code on the current row saves nothing and restores instead; for a new
            // row, the restore drops it.
            if (string.IsNullOrEmpty(dvTable[this.BindingContext[dvTable].Position]["zip_code"].ToString().Trim()))
            {
                bRestore = true;
            }
            else
            {
                // New timestamp, read by EditInsertData or EditUpdateData through
                // FrmMain.pdTimeStamp.
                FrmMain.pdTimeStamp = mGPurp.GetTimeStamp();

                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                    FrmMain.ConnectionStd.Open();
                if (mbAddNew == true)
                    EditInsertData();
                else
                    EditUpdateData();

                // Closes the connection whether or not the insert or update succeeded.
                FrmMain.ConnectionStd.Close();
                // Marks every row Unchanged, so a later RejectChanges in EditRestore goes back to
                // this saved state, not to the loaded one.
                dvTable.Table.AcceptChanges();
                mbAddNew = false;
                mbEditBegin = false;
                mbChanged = false;
                spreadBrwse.Enabled = true;
                mbNotInbound = true;
                mbPre = false;
                RefreshToolBarText(mTbrRefresh);
            }

            // Runs after the flags are settled, only for the blank zip case.
            if (bRestore)
                EditRestore();
        }
        #endregion CntSave

        #region EditUpdateData
        /// <summary>Save Data of EditUpdateDataMethod.</summary>
        private void EditUpdateData()
        {
            // Both start at Now. If no stored row is found, both keep these near-equal values,
            // which format to the same second, so the update goes ahead.
            System.DateTime dOldTimeStamp = System.DateTime.Now;
            System.DateTime dRowTimeStamp = System.DateTime.Now;
            System.DateTime dNewTimeStamp;
            string strUser = string.Empty;
            string strOldTimeStamp;
            string strRowTimeStamp;

            // Update Changes to the database.
            mrowvRow = (DataRowView)BindingContext[dvTable].Current;
            // Its EndEdit runs only after a successful update.
            mrowvRow.BeginEdit();

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            // Read the stored record to see whether somebody else changed it.
            mcmdSelec.CommandText = "SELECT zip_code, state_code, city, modify_dt, emp_id FROM tlb_Zipcode WHERE zip_id = ?";
            // Clears parameters left from an earlier update before adding zip_id.
            mcmdSelec.Parameters.Clear();
            mcmdSelec.Parameters.Add("zip_id", OdbcType.Int).Value = mrowvRow["zip_id"];
            mdreaSelec = mcmdSelec.ExecuteReader();
            while (mdreaSelec.Read())
            {
                try
                {
                    // Columns 0 to 2 are read and discarded; only emp_id (column 4), the last
                    // writer, is kept for the warning.
                    mdreaSelec.GetString(0);
                    mdreaSelec.GetString(1);
                    strUser = mdreaSelec.GetString(4);
                    mdreaSelec.GetString(2);
                    // If this cast or any read above fails, the catch sets both timestamps to the
                    // same value, so the update runs without a warning.
                    dRowTimeStamp = (System.DateTime)mrowvRow["modify_dt"];
                    dOldTimeStamp = mdreaSelec.GetDateTime(3);
                }
                catch
                {
                    dOldTimeStamp = dRowTimeStamp;
                }
            }
            mdreaSelec.Close();

            // Compared as text to the second: 10:15:30.200 and 10:15:30.900 count as equal.
            strOldTimeStamp = dOldTimeStamp.ToString("yyyy/MM/dd HH:mm:ss");
            strRowTimeStamp = dRowTimeStamp.ToString("yyyy/MM/dd HH:mm:ss");
            dNewTimeStamp = FrmMain.pdTimeStamp;

            // Set by name; their positions were fixed in SetCommands, with zip_id last.
            mcmdUpdate.Parameters["emp_id"].Value = FrmMain.psEmployee_id;
            mcmdUpdate.Parameters["zip_code"].Value = mrowvRow["zip_code"];
            mcmdUpdate.Parameters["ct_state"].Value = mrowvRow["ct_state"];
            mcmdUpdate.Parameters["city"].Value = mrowvRow["city"];
            mcmdUpdate.Parameters["state_code"].Value = mrowvRow["state_code"];
            mcmdUpdate.Parameters["modify_dt"].Value = dNewTimeStamp;
            mcmdUpdate.Parameters["zip_id"].Value = mrowvRow["zip_id"];

            // Equal stamps mean no other change since this row was loaded or saved, so the update
            // runs without asking.
            if (strOldTimeStamp == strRowTimeStamp)
            {
                // Update command execute.
                try
                {
                    mcmdUpdate.ExecuteNonQuery();
                    mrowvRow["modify_dt"] = dNewTimeStamp;
                    mrowvRow.EndEdit();
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                // Skips the warning below.
                return;
            }

            // Change Warning to Save.
            mDialogResult = MessageBox.Show(FrmMain.GetWord("strErrChangesPosible") + "\n" + strUser, FrmMain.psTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (mDialogResult == DialogResult.Yes)
            {
                try
                {
                    mcmdUpdate.ExecuteNonQuery();
                    mrowvRow["modify_dt"] = dNewTimeStamp;
                    mrowvRow.EndEdit();
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
        }
        #endregion EditUpdateData

        #region EditRestore
        /// <summary>CntResore</summary>
        private void EditRestore()
        {
            // Cleared first so position changes during the restore do not run ClosingCheck.
            mbNotInbound = false;

            // Discards the pending edit; for a row made by AddNew, this removes the row.
            this.BindingContext[dvTable].CancelCurrentEdit();

            // Position is -1 when the view is empty.
            if (this.BindingContext[dvTable].Position != -1)
                dvTable[this.BindingContext[dvTable].Position].Row.RejectChanges();

            mbAddNew = false;
            mbEditBegin = false;
            mbCboValid = false;
            mbChanged = false;
            spreadBrwse.Enabled = true;
            // Set again only after every flag is cleared.
            mbNotInbound = true;
            mbPre = false;
            RefreshToolBarText(mTbrRefresh);
        }
        #endregion CntResore

        #region EditDelete
        /// <summary>CntDelete</summary>
        private void EditDelete()
        {
            //--------
            // delete
            //--------

            cboZipCode.Select();

            // Declare variables.

            int iPrimaryKey = -1;

            // Determain whether the table have rows.
            // Remove the one row only.

            if (this.BindingContext[dvTable].Count > 0)
            {
                // Determine the position of the row being deleted.
                int iRow =
                    this.BindingContext[dvTable].Position;

                // Note down the primary key.
                iPrimaryKey = (Int32)dvTable[iRow]["zip_id"];

                // Delete this data record from the dataset.
                this.BindingContext[dvTable].RemoveAt(iRow);
            }

            // If you delete a row which is newly created (not updated to the database)
            // then don't bother trying to delete it from the database actually.

            if ((iPrimaryKey != -1) & mbAddNew == false)
            {

                // Execute the actual delete command.

                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                    FrmMain.ConnectionStd.Open();

                // Text and the single parameter are rebuilt on each delete; the key was read from
                // the row before RemoveAt.
                mcmdDelete.CommandText = "DELETE FROM tlb_Zipcode WHERE zip_id = ?";
                mcmdDelete.Parameters.Clear();
                mcmdDelete.Parameters.Add("zip_id", OdbcType.Int).Value = iPrimaryKey;

                // A failure is only reported; the row is already gone from the view.
                try
                {
                    mcmdDelete.ExecuteNonQuery();
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                // Closes the connection the delete opened.
                FrmMain.ConnectionStd.Close();
            }
            // Ends any add or edit in progress after the delete.
            mbAddNew = false;
            mbEditBegin = false;
            mbChanged = false;
            RefreshToolBarText(mTbrRefresh);
        }
        #endregion CntDelete

        #region FillNode
        /// <summary>Add the states under their tree nodes.</summary>
        private void FillNode()
        {

            //ZipCodes
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            // BeginUpdate stops the tree redrawing while the states are added.
            tvwZipCode.BeginUpdate();
            // Under en-US it takes ct_state; otherwise ct_state_arab under the same name, so the
            // loop reads one column.
            if (CultureInfo.CurrentCulture.Name == "en-US")
                mcmdSelec.CommandText =
                  "SELECT    state_code, ct_state FROM         tlb_StateMaster ORDER BY state_code ";
            else
                mcmdSelec.CommandText =
                "SELECT    state_code, ct_state_arab as ct_state FROM         tlb_StateMaster ORDER BY state_code";

            // Reads every state ordered by state_code.
            mdreaSelec = mcmdSelec.ExecuteReader();
            while
            (mdreaSelec.Read())
            {
                try
                {
                    // state_code is turned into a number and used as the 1-based index of a
                    // country node, so code "3" goes under the third country in cntname order
                    // (index 2). A non-numeric or out-of-range code is skipped. Each child's Name
                    // keeps the state_code that tvwZipCode_AfterSelect filters on.
                    tvwZipCode.Nodes[Convert.ToInt32(mdreaSelec["state_code"].ToString())-1].Nodes.Add(new TreeNode(mdreaSelec["ct_state"].ToString()) { Name = mdreaSelec["state_code"].ToString() });
                }
                catch 
                {
                }

            }
            mdreaSelec.Close();
            // Redraws the tree once, after all states are added.
            tvwZipCode.EndUpdate();
        }
        #endregion FillNode

        #region Cboitem_KeyPressed
        /// <summary>Limited Keyboard input.</summary>
        private void EditItem_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The Delete key in an idle field starts an edit, as typing does.
            if ((mbAddNew == false & mbEditBegin == false) & e.KeyCode == Keys.Delete)
            {
                EditBegin();
                mbChanged = true;
            }
            else if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Return)
            {
                // Down and Enter move focus forward, and Up moves it back.
                this.ProcessTabKey(true);
            }
            else if (e.KeyCode == Keys.Up)
            {
                this.ProcessTabKey(false);
            }
        }
        #endregion Cboitem_KeyPressed

        #region tabPage_OnPaint
        /// <summary>Background Image Event Handling.</summary>
        private void tabPage_OnPaint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Tab page painting is done by the shared helper.
            mGPurp.PaintTab(sender, e);
        }
        #endregion tabPage_OnPaint

        #region cboStateCode_SelectedIndexChanged
        private void cboStateCode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Selection changes from binding, from loading or from the browse tab are ignored, as
            // are changes during an add or edit.
            if (mbAddNew == true | mbEditBegin == true | mbNew == true)
                return;

            // Only a change after the user pressed a key or the mouse in this combo starts an
            // edit.
            if (mbPre == true)
            {
                EditBegin();
                mbChanged = true;
            }
        }
        #endregion cboStateCode_SelectedIndexChanged

        #region cboStateCode_MouseDown
        private void cboStateCode_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Marks the next selection change as made by the user.
            mbPre = true;
        }
        #endregion cboStateCode_MouseDown

        #region cboStateCode_KeyDown
        private void cboStateCode_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            mbPre = true;
        }
        #endregion cboStateCode_KeyDown

        #region FormResize
        /// <summary>FormSizeEvent Handling.</summary>
        private void FormResize(object sender, System.EventArgs e)
        {
            // Resizes the controls to the stored sizes when the main form's font was changed.
            if(FrmMain.pbFontChange)
                mGPurp.ControlsSizeGet( this,mintScreenX, mintScreenY); 

            // Select(0, 0) removes the text highlight the combos get after layout.
            cboZipCode.Select(0, 0);
            cboStateCode.Select(0, 0);
        }

        #endregion FormResize

        #region WndProc
        /// <summary>Check whether window condition is modified or not.</summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // 0x112 is a system command.
            if (m.Msg == 0x0112)
            {
                // 0xF120 restores the window, 0xF030 maximizes it.
                bool bMax = ((((int)m.WParam & 0xFFF0) == 0xF120) | (((int)m.WParam & 0xFFF0) == 0xF030));
                // Only restore and maximize commands update the flag, which FormLoad reads.
                if (bMax == true)
                {
                    FrmMain.pbIsMaximized = false;
                    if (((int)m.WParam & 0xFFF0) == 0xF030) // maximized:
                        FrmMain.pbIsMaximized = true;
                }
            }
            // Every message, system command or not, still goes to the base handler.
            base.WndProc(ref m);
        }
        #endregion WndProc

        #region tvwZipCode_AfterSelect
        private void tvwZipCode_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // Child nodes hold a state_code in Name; root country nodes have an empty Name.
            string strItemText = e.Node.Name;
            // A state node's Name holds its state_code, and a country node matches the codes of
            // its child nodes. Single quotes are doubled so the text
            // stays one RowFilter string literal. For example, O'Hara becomes 'O''Hara'.
            if (e.Node.Parent == null)
            {
                // Starting the list with '' keeps the IN list from being empty: a country with no
                // states gives state_code IN (''), and one with states "1" and "2" gives
                // state_code IN ('','1','2').
                string strCodes = "''";
                foreach (TreeNode nodeChild in e.Node.Nodes)
                    strCodes += ",'" + nodeChild.Name.Trim().Replace("'", "''") + "'";
                DataView1.RowFilter = "state_code IN (" + strCodes + ")";
            }
            else
                DataView1.RowFilter = "state_code = '" + strItemText.Trim().Replace("'", "''") + "'";
            // Updates the status bar count for the filtered view.
            FormDataView();
        }
        #endregion tvwZipCode_AfterSelect

        #region TabCtrl_SelectedIndexChanged

        private void tabCtrl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Index 0 is the edit tab and index 1 is the browse tab.
            int iPageSelected = tabCtrl.SelectedIndex;
            if (iPageSelected != 0)
            {
                // On the browse tab, state changes are ignored and the whole toolbar is disabled.
                mbNew = true;
                RefreshToolBarText(RefreshToolbarText.DisableAll);
            }
            else
            {
                // Back on the edit tab, an add or edit in progress keeps only save and restore
                // enabled.
                if (mbAddNew | mbEditBegin)
                    RefreshToolBarText(RefreshToolbarText.DisableAllExceptSaveRestore);
                else
                    RefreshToolBarText(mTbrRefresh);
                mbNew = false;
            }
            // Refreshes the record count for the tab now shown.
            FormDataView();
        }
        #endregion TabCtrl_SelectedIndexChanged

        #region FormPositionChangedEvent
        private void FormPositionChangedEvent(object sender, System.EventArgs e)
        {
        }
        #endregion FormPositionChangedEvent

        #region FormDataView
        /// <summary>Display Total Of Data records.</summary>
        private void FormDataView()
        {
            // Shows the record count of the view behind the selected tab in the main status bar,
            // formatted with FrmMain.pszNumberF; other indexes leave the status bar as it was.
            switch (tabCtrl.SelectedIndex)
            {
                case 0:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord +
                        ": " + dvTable.Count.ToString(FrmMain.pszNumberF);
                    return;

                case 1:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord +
                        ": " + DataView1.Count.ToString(FrmMain.pszNumberF);
                    return;
            }
        }
        #endregion FormDataView
    }
}
