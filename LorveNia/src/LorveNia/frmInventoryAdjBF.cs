/*
 * Shows non-service inventory rows in a DevExpress grid so their brought-forward quantity and
 * consumed amount can be edited, and writes the edits back through ODBC. Load fills lookup tables
 * from MiscTable and coabook, reads the stock period start date used as the date of inserted rows,
 * and loads the Inventory table through the shared connection. Load, save and restore each open
 * that connection when it is closed and close it afterwards. Cell edits mark the session dirty; a
 * save sends modified rows as UPDATEs and added rows as INSERTs in one transaction, while a
 * restore reloads the table. The main form triggers save or restore by changing this form's back
 * colour, and closing offers to save pending edits.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;

namespace LorveNia
{
    public class FrmInventoryAdjBF : MDIForm
    {
        /// <summary>
        /// Used only during Load as the reader for the MiscTable and coabook selects; its command
        /// text is replaced between the two reads.
        /// </summary>
        OdbcCommand odbcSelectWeightedAverageCommand = new OdbcCommand();
        /// <summary>
        /// Holds the Inventory SELECT set up in OdbcSetup; Load and BtnRestoreList both fill the
        /// grid's table through it.
        /// </summary>
        OdbcCommand odbcInsertCommand = new OdbcCommand();
        /// <summary>
        /// UPDATE of Quantity and ConsumedAmt by Code, run once per modified row in
        /// SaveTransaction.
        /// </summary>
        OdbcCommand odbcAddJournalCommand = new OdbcCommand();
        /// <summary>
        /// INSERT of a new Inventory row, run once per added row in SaveTransaction.
        /// </summary>
        OdbcCommand odbcSubtractVTransactionCommand = new OdbcCommand();

        /// <summary>
        /// Form size captured in the constructor and passed to the size save and restore helpers.
        /// </summary>
        int formWidth, formHeight;

        GeneralPurpose GPClass = new GeneralPurpose();

        System.Windows.Forms.DialogResult DResult;
        /// <summary>
        /// Lookup items for the AdjNo and AdjAccCode columns, built by FillComboList during Load.
        /// </summary>
        ArrayList _listAdjNo = new ArrayList();
        ArrayList _listReason = new ArrayList();
        System.Windows.Forms.ToolTip toolTip = null;

        int FormNo;
        /// <summary>
        /// Start date of the stock period from GetPeriodSE; written as AdjDate on every inserted
        /// row.
        /// </summary>
        DateTime adjustmentDate;
        /// <summary>
        /// SessionIsDirty marks unsaved edits and drives the save prompt; _boolDirty3 is set with
        /// the first edit and gates CheckSaveChanges; _boolDirty2 records whether every command of
        /// the current save succeeded.
        /// </summary>
        bool SessionIsDirty = false;
        bool _boolDirty;
        bool _boolDirty2;
        bool _boolDirty3;
        /// <summary>
        /// Toggle for FrmAdjBF_BackColorChanged: while false, the next colour change only re-arms
        /// it.
        /// </summary>
        bool _isBehaviourEnabled = false;
        /// <summary>
        /// Colour put back after a colour signal is handled, so the form keeps its look.
        /// </summary>
        Color _preColor;
        LorveNiaEnum.RefreshToolbarText ButtonState;
        private System.Windows.Forms.HelpProvider hlpFindAdjustedMethod;
        private dsInventory dsInventory;
        private dsCommon _dsCommon;
        private DataView _dvSchemeAdjNo;
        private DevExpress.XtraGrid.GridControl gc;
        private GridView gv;
        private GridColumn colAdjNo;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit colAdjNoBLE;
        private GridColumn colAdjAccCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit colAdjAccCodeBLE;
        private GridColumn colAdjAccDesc;
        private GridColumn colAdjDesc;
        private GridColumn colAdjQty;
        private GridColumn colAdjValue;
        /// <summary>
        /// Backs the grid; SaveTransaction switches its row-state filter to pick out modified and
        /// added rows.
        /// </summary>
        private DataView _dvInventory;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit CoABookCoAccRLE;
        /// <summary>
        /// Feeds the account drop-down with the coabook rows loaded into InventoryBudget.
        /// </summary>
        private DataView _dvInventoryBudget2;
        /// <summary>
        /// Sorted by CoAccCode over the same Inventory table as the grid, so chkJNValid can look up
        /// duplicate codes with Find.
        /// </summary>
        private DataView _dvInventoryBudget;
        private System.ComponentModel.Container components = null;

        public FrmInventoryAdjBF()
        {
            InitializeComponent();

            //
            // ToolTip
            //
            this.toolTip = new ToolTip();

            //Add Master Head
            LoadLabel();

            this.BackColor = FrmMain.pcSkillColor;

            formWidth = this.Width;
            formHeight = this.Height;

            hlpFindAdjustedMethod.HelpNamespace = FrmMain.pszHelpFile;

            //Grid Summary Formatting
            colAdjQty.SummaryItem.DisplayFormat = "{0:" + FrmMain.pszNumberF + "} DR";
            // GroupSummary[0] is the Quantity sum, so group footers use the same configured number
            // format and DR suffix as the column footer.
            gv.GroupSummary[0].DisplayFormat = colAdjQty.SummaryItem.DisplayFormat;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInventoryAdjBF));
            this.dsInventory = new LorveNia.dsInventory();
            this.hlpFindAdjustedMethod = new System.Windows.Forms.HelpProvider();
            this._dsCommon = new LorveNia.dsCommon();
            this._dvSchemeAdjNo = new System.Data.DataView();
            this.gc = new DevExpress.XtraGrid.GridControl();
            this._dvInventory = new System.Data.DataView();
            this.gv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAdjNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAdjNoBLE = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colAdjAccCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAdjAccCodeBLE = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colAdjAccDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CoABookCoAccRLE = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._dvInventoryBudget2 = new System.Data.DataView();
            this.colAdjDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAdjQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAdjValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this._dvInventoryBudget = new System.Data.DataView();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dsCommon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dvSchemeAdjNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dvInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colAdjNoBLE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colAdjAccCodeBLE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CoABookCoAccRLE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dvInventoryBudget2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dvInventoryBudget)).BeginInit();
            this.SuspendLayout();
            // 
            // dsInventory
            // 
            this.dsInventory.DataSetName = "dsInventory";
            this.dsInventory.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsInventory.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // _dsCommon
            // 
            this._dsCommon.DataSetName = "dsCommon";
            this._dsCommon.Locale = new System.Globalization.CultureInfo("en-US");
            this._dsCommon.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // _dvSchemeAdjNo
            // 
            this._dvSchemeAdjNo.AllowDelete = false;
            this._dvSchemeAdjNo.AllowEdit = false;
            this._dvSchemeAdjNo.AllowNew = false;
            this._dvSchemeAdjNo.Sort = "code";
            this._dvSchemeAdjNo.Table = this._dsCommon.MiscTable;
            // 
            // gc
            // 
            this.gc.DataSource = this._dvInventory;
            this.gc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gc.Location = new System.Drawing.Point(0, 0);
            this.gc.MainView = this.gv;
            this.gc.Name = "gc";
            this.gc.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.colAdjNoBLE,
            this.colAdjAccCodeBLE,
            this.repositoryItemTextEdit1,
            this.repositoryItemTextEdit2,
            this.CoABookCoAccRLE});
            this.gc.Size = new System.Drawing.Size(775, 426);
            this.gc.TabIndex = 5;
            this.gc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv});
            // 
            // _dvInventory
            // 
            this._dvInventory.Table = this.dsInventory.Inventory;
            // 
            // gv
            // 
            this.gv.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAdjNo,
            this.colAdjAccCode,
            this.colAdjAccDesc,
            this.colAdjDesc,
            this.colAdjQty,
            this.colAdjValue});
            this.gv.GridControl = this.gc;
            this.gv.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.gv.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Quantity", this.colAdjQty, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "ConsumedAmt", this.colAdjValue, "n2")});
            this.gv.Name = "gv";
            this.gv.OptionsNavigation.EnterMoveNextColumn = true;
            this.gv.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gv.OptionsView.ShowFooter = true;
            // 
            // colAdjNo
            // 
            this.colAdjNo.Caption = "colAdjNo";
            this.colAdjNo.ColumnEdit = this.colAdjNoBLE;
            this.colAdjNo.FieldName = "AdjNo";
            this.colAdjNo.Name = "colAdjNo";
            this.colAdjNo.OptionsColumn.AllowEdit = false;
            this.colAdjNo.OptionsColumn.ReadOnly = true;
            this.colAdjNo.Visible = true;
            this.colAdjNo.VisibleIndex = 0;
            // 
            // colAdjNoBLE
            // 
            this.colAdjNoBLE.AutoHeight = false;
            this.colAdjNoBLE.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colAdjNoBLE.DisplayMember = "engDesc";
            this.colAdjNoBLE.Name = "colAdjNoBLE";
            this.colAdjNoBLE.NullText = "";
            this.colAdjNoBLE.ValueMember = "code";
            // 
            // colAdjAccCode
            // 
            this.colAdjAccCode.Caption = "colAdjAccCode";
            this.colAdjAccCode.ColumnEdit = this.colAdjAccCodeBLE;
            this.colAdjAccCode.FieldName = "AdjAccCode";
            this.colAdjAccCode.Name = "colAdjAccCode";
            this.colAdjAccCode.OptionsColumn.AllowEdit = false;
            this.colAdjAccCode.OptionsColumn.ReadOnly = true;
            this.colAdjAccCode.Visible = true;
            this.colAdjAccCode.VisibleIndex = 1;
            // 
            // colAdjAccCodeBLE
            // 
            this.colAdjAccCodeBLE.AutoHeight = false;
            this.colAdjAccCodeBLE.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colAdjAccCodeBLE.DisplayMember = "engDesc";
            this.colAdjAccCodeBLE.Name = "colAdjAccCodeBLE";
            this.colAdjAccCodeBLE.NullText = "";
            this.colAdjAccCodeBLE.ValueMember = "code";
            // 
            // colAdjAccDesc
            // 
            this.colAdjAccDesc.Caption = "colAdjAccDesc";
            this.colAdjAccDesc.ColumnEdit = this.CoABookCoAccRLE;
            this.colAdjAccDesc.FieldName = "CoAccCode";
            this.colAdjAccDesc.Name = "colAdjAccDesc";
            this.colAdjAccDesc.Visible = true;
            this.colAdjAccDesc.VisibleIndex = 2;
            // 
            // CoABookCoAccRLE
            // 
            this.CoABookCoAccRLE.AutoHeight = false;
            this.CoABookCoAccRLE.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CoABookCoAccRLE.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CoAccCode", "CoAccCode", 52, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("engDesc", "engDesc", 86, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.CoABookCoAccRLE.DataSource = this._dvInventoryBudget2;
            this.CoABookCoAccRLE.DisplayMember = "CoAccCode";
            this.CoABookCoAccRLE.DropDownRows = 15;
            this.CoABookCoAccRLE.Name = "CoABookCoAccRLE";
            this.CoABookCoAccRLE.NullText = "";
            this.CoABookCoAccRLE.PopupWidth = 500;
            this.CoABookCoAccRLE.ValueMember = "CoAccCode";
            this.CoABookCoAccRLE.Validating += new System.ComponentModel.CancelEventHandler(this.chkJNValid);
            // 
            // _dvInventoryBudget2
            // 
            this._dvInventoryBudget2.Table = this.dsInventory.InventoryBudget;
            // 
            // colAdjDesc
            // 
            this.colAdjDesc.Caption = "colAdjDesc";
            this.colAdjDesc.FieldName = "engDesc";
            this.colAdjDesc.Name = "colAdjDesc";
            this.colAdjDesc.OptionsColumn.AllowEdit = false;
            this.colAdjDesc.OptionsColumn.ReadOnly = true;
            this.colAdjDesc.Visible = true;
            this.colAdjDesc.VisibleIndex = 3;
            this.colAdjDesc.Width = 175;
            // 
            // colAdjQty
            // 
            this.colAdjQty.Caption = "colAdjQty";
            this.colAdjQty.ColumnEdit = this.repositoryItemTextEdit1;
            this.colAdjQty.DisplayFormat.FormatString = "n4";
            this.colAdjQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAdjQty.FieldName = "Quantity";
            this.colAdjQty.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAdjQty.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colAdjQty.Name = "colAdjQty";
            this.colAdjQty.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colAdjQty.Visible = true;
            this.colAdjQty.VisibleIndex = 4;
            // 
            // colAdjValue
            // 
            this.colAdjValue.Caption = "colAdjValue";
            this.colAdjValue.ColumnEdit = this.repositoryItemTextEdit2;
            this.colAdjValue.DisplayFormat.FormatString = "n2";
            this.colAdjValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAdjValue.FieldName = "ConsumedAmt";
            this.colAdjValue.GroupFormat.FormatString = "n2";
            this.colAdjValue.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAdjValue.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colAdjValue.Name = "colAdjValue";
            this.colAdjValue.SummaryItem.DisplayFormat = "n2";
            this.colAdjValue.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colAdjValue.Visible = true;
            this.colAdjValue.VisibleIndex = 5;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "SStockBF";
            this.repositoryItemTextEdit1.EditValueChanged += new System.EventHandler(this.SetDirty);
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.Name = "SValueBF";
            this.repositoryItemTextEdit2.EditValueChanged += new System.EventHandler(this.SetDirty);
            // 
            // _dvInventoryBudget
            // 
            this._dvInventoryBudget.Sort = "CoAccCode";
            this._dvInventoryBudget.Table = this.dsInventory.Inventory;
            // 
            // FrmInventoryAdjBF
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(775, 426);
            this.Controls.Add(this.gc);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.hlpFindAdjustedMethod.SetHelpKeyword(this, "POS101/POS100/0101-0000.htm");
            this.hlpFindAdjustedMethod.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$Icon")));
            this.Name = "FrmInventoryAdjustment";
            this.hlpFindAdjustedMethod.SetShowHelp(this, true);
            this.Tag = "AdjTransBF";
            this.Text = "Opening B/F";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmAdjBF_Closing);
            this.Load += new System.EventHandler(this.FrmAdjBF_Load);
            this.Shown += new System.EventHandler(this.FrmAdjBF_Shown);
            this.BackColorChanged += new System.EventHandler(this.FrmAdjBF_BackColorChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmAdjBF_Paint);
            this.Enter += new System.EventHandler(this.FrmAdjBF_Enter);
            ((System.ComponentModel.ISupportInitialize)(this.dsInventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dsCommon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dvSchemeAdjNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dvInventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colAdjNoBLE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colAdjAccCodeBLE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CoABookCoAccRLE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dvInventoryBudget2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dvInventoryBudget)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Fills lookups and the grid from the database, sets the toolbar to its idle state and
        /// restores the saved grid layout.
        /// </summary>
        private void FrmAdjBF_Load(object sender, System.EventArgs e)
        {
            GridView _gvEarlyAdjustment = gv;
            FrmMain.SetGridViewFont(_gvEarlyAdjustment);

            this.FormNo = FrmMain.piFormNo;

            odbcSelectWeightedAverageCommand.Connection = FrmMain.ConnectionStd;
            OdbcSetup();

            // MiscTable rows feed _dvSchemeAdjNo, which FillComboList filters by Source.
            odbcSelectWeightedAverageCommand.CommandText = "Select * from [MiscTable]";
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            // Load failures are swallowed, leaving the table empty instead of stopping the form
            // from opening.
            try{_dsCommon.MiscTable.Load(odbcSelectWeightedAverageCommand.ExecuteReader());}catch{}

            // Only coabook rows whose allowposting equals the configured false literal reach the
            // account drop-down.
            odbcSelectWeightedAverageCommand.CommandText = "select * from [coabook] where allowposting=" + FrmMain.pszFalse + " ORDER BY Code ASC";
            try{dsInventory.InventoryBudget.Load(odbcSelectWeightedAverageCommand.ExecuteReader());}catch{}   

            //Fill _listAdjNo with AdjNo
            FillComboList("SCHEMEADJNO", _listAdjNo);
            FillComboList("AccAdj", _listReason);

            GetPeriodSE GetPeriodSECs = new GetPeriodSE();
            GetPeriodSECs.Process("Stock");
            // The period start date goes both to the select command's parameter and to
            // adjustmentDate for later inserts.
            odbcInsertCommand.Parameters["?AdjDate"].Value = GetPeriodSECs.StartDate;
            adjustmentDate = GetPeriodSECs.StartDate;
            try{dsInventory.Inventory.Load(odbcInsertCommand.ExecuteReader());}catch{}                                

            FrmMain.ConnectionStd.Close();

            FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " : " + _dvInventory.Count.ToString(FrmMain.pszNumberF);

            colAdjNoBLE.DataSource = _listAdjNo;
            colAdjAccCodeBLE.DataSource = _listReason;

            Cursor.Current = Cursors.Default;
            _preColor = this.BackColor;
            ButtonState = LorveNiaEnum.RefreshToolbarText.DisableAll;
            RefreshToolbarText(ButtonState);
            // Resizing reruns the size restore that Shown performs.
            this.SizeChanged += new System.EventHandler(FrmAdjBF_Shown);
            GPClass.GetFormState(this);
            // Restores the grid layout saved under a registry key built from the form text and
            // view name.
            CheckFormState(false);
            if (FrmMain.pbIsMaximized)// JAN 2007
                FrmAdjBF_Shown(this, new System.EventArgs());
        }

        /// <summary>
        /// Column captions come from the word table by id; the drop-down column headers reuse the
        /// account and description captions.
        /// </summary>
        public void LoadLabel()
        {
            colAdjNo.Caption = FrmMain.GetWord("31060");
            colAdjAccCode.Caption = FrmMain.GetWord("31054");
            colAdjAccDesc.Caption = FrmMain.GetWord("32410");

            colAdjDesc.Caption = FrmMain.GetWord("31181");
            colAdjQty.Caption = FrmMain.GetWord("48816");
            colAdjValue.Caption = FrmMain.GetWord("48806");

            CoABookCoAccRLE.Columns[0].Caption = colAdjAccDesc.Caption;
            CoABookCoAccRLE.Columns[1].Caption = colAdjDesc.Caption;
            CoABookCoAccRLE.AppearanceDropDown.Font = (Font)FrmMain.pfFont;
            
            if (FrmMain.pbFontChange)
                GPClass.ControlsSizeSave(this, formWidth, formHeight);
        }

        /// <summary>
        /// Re-entering the form restores its toolbar: only Save and Restore while edits are
        /// pending, otherwise the stored state.
        /// </summary>
        private void FrmAdjBF_Enter(object sender, System.EventArgs e)
        {
            if (_boolDirty || SessionIsDirty)
            {
                RefreshToolbarText(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
            }
            else
            {
                RefreshToolbarText(ButtonState);
            }

            FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " : " + _dvInventory.Count.ToString(FrmMain.pszNumberF);
        }

        /// <summary>
        /// All three commands share the main connection. Parameters are added in the order of the
        /// placeholders in each statement because ODBC binds them by position; later code sets
        /// values by parameter name.
        /// </summary>
        private void OdbcSetup()
        {
            odbcAddJournalCommand.Connection = FrmMain.ConnectionStd;
            odbcInsertCommand.Connection = FrmMain.ConnectionStd;
            odbcSubtractVTransactionCommand.Connection = FrmMain.ConnectionStd;

            //Select statement
            odbcInsertCommand.CommandText = "Select * from [Inventory] where (IsService="+ FrmMain.pszFalse +")   ORDER BY Code ASC";                       
            odbcInsertCommand.Parameters.Add("?AdjDate", OdbcType.DateTime);

            //Update statement
            odbcAddJournalCommand.CommandText = "Update [Inventory] set Quantity=?Journal,ConsumedAmt=?Amt ";
            odbcAddJournalCommand.CommandText += " where Code=?Code";
            odbcAddJournalCommand.Parameters.Add("Quantity", OdbcType.Double);
            odbcAddJournalCommand.Parameters.Add("ConsumedAmt", OdbcType.Double);
            odbcAddJournalCommand.Parameters.Add("Code", OdbcType.Int);

            //Insert statement
            odbcSubtractVTransactionCommand.CommandText = "Insert into [Inventory] (CoAccCode,ConsumedAmt,Quantity,AdjDate) values (?,?,?,?)";
            odbcSubtractVTransactionCommand.Parameters.Add("CoAccCode", OdbcType.NVarChar, 40);
            odbcSubtractVTransactionCommand.Parameters.Add("ConsumedAmt", OdbcType.Double);
            odbcSubtractVTransactionCommand.Parameters.Add("Quantity", OdbcType.Double);
            odbcSubtractVTransactionCommand.Parameters.Add("?AdjDate", OdbcType.DateTime);
        }

        /// <summary>
        /// Builds lookup items for one MiscTable Source: filters _dvSchemeAdjNo by that Source,
        /// adds a blank-code first entry for the listed sources, then one code/description pair per
        /// visible row, using engDesc when psLanguage is "3" and localDesc otherwise.
        /// </summary>
        private void FillComboList(string fltr, ArrayList dataList)
        {
            _dvSchemeAdjNo.RowFilter = "Source='" + fltr + "'";
            if (fltr == "ADJUSTEDMETHOD")
            {
                _dvSchemeAdjNo.RowFilter = "Source='ADJUSTEDMETHOD'";
                dataList.Add(new MiscTable("", FrmMain.GetWord("34905")));
            }
            else if ((fltr == "SCHEMEADJNO") | (fltr == "AccAdj"))
            {
                dataList.Add(new MiscTable("", FrmMain.GetWord("34905")));
            }
            else if ((fltr == "TAXTYPE") | (fltr == "PAYTYPE") | (fltr == "BANK") | (fltr == "BANKENTRY") | (fltr == "ITEMUNIT"))
            {
                dataList.Add(new MiscTable("", FrmMain.GetWord("34905")));
            }
            // Taken from the binding manager after the filter is set, so it counts only rows of
            // this Source.
            int _countx = this.BindingContext[_dvSchemeAdjNo].Count;
            string _oldSortx = "";
            if (fltr == "STOCKADJMETHOD" | fltr == "ACCADJ")
            {
                _oldSortx = _dvSchemeAdjNo.Sort;
                _dvSchemeAdjNo.Sort = "code";
            }
            for (int i = 0; i < _countx; i++)
            {
                // A row whose code or description is not a string, such as DBNull, fails the cast
                // and is skipped.
                try
                {
                    if (FrmMain.psLanguage == "3")
                        dataList.Add(new MiscTable((string)(_dvSchemeAdjNo[i]["code"]), (string)(_dvSchemeAdjNo[i]["engDesc"])));
                    else
                        dataList.Add(new MiscTable((string)(_dvSchemeAdjNo[i]["code"]), (string)(_dvSchemeAdjNo[i]["localDesc"])));
                }
                catch
                {
                }
            }// for loop
            // Puts back the sort swapped in above, so other users of the view keep their order.
            if (fltr == "STOCKADJMETHOD" | fltr == "ACCADJ")
                _dvSchemeAdjNo.Sort = _oldSortx;// restore sort
        }

        private void FrmAdjBF_Shown(object sender, System.EventArgs e)
        {
            if (FrmMain.pbFontChange)
                GPClass.ControlsSizeGet(this, formWidth, formHeight);
        }

        /// <summary>
        /// Runs on close. When an edit was flagged and the grid has rows, it asks to save if the
        /// session is dirty and otherwise reloads the table. No reloads; any other answer saves.
        /// Errors are shown, and SessionIsDirty is cleared either way.
        /// </summary>
        private void CheckSaveChanges()
        {
            try
            {
                if (_boolDirty3)
                {
                    if (this.BindingContext[_dvInventory].Count != 0)
                    {
                        if (SessionIsDirty)
                        {
                            DResult = GPClass.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
                            if (DResult == DialogResult.No)
                                BtnRestoreList();
                            else
                                BtnSaveList();
                        }
                        else
                            BtnRestoreList();
                    }
                }
            }
            catch (System.Exception excep)
            {
                MessageBox.Show(excep.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            SessionIsDirty = false;
        }

        private void RefreshParentForm()
        {
            // Setting and restoring the colour raises the parent's BackColorChanged when its
            // colour differs from AliceBlue, without leaving it changed.
            Color _oldColor = this.ParentForm.BackColor;
            this.ParentForm.BackColor = Color.AliceBlue;
            this.ParentForm.BackColor = _oldColor;
        }

        private void FrmAdjBF_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //Window Form
            GPClass.SaveFormState(this, formWidth, formHeight);
            CheckFormState(true);
            CheckSaveChanges();
            // These globals tell the main form which menu and toolbar state to rebuild after this
            // form goes.
            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.PeriodProdAdj;
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;// 14/11/2006
            RefreshParentForm();
            base.Dispose();
        }

    /// <summary>
    /// true saves the grid layout to the registry on close; false restores it on load.
    /// </summary>
    private void CheckFormState(bool boolMode)
    {      
        if (boolMode) 
        {
            gv.SaveLayoutToRegistry("Software\\LorveNia\\" + this.Text + gv.Name);            
        } 
        else
        {   
            gv.RestoreLayoutFromRegistry("Software\\LorveNia\\" + this.Text + gv.Name);
        }
    }

    /// <summary>
    /// The main form signals a toolbar action by changing this form's back colour. The handler runs
    /// Save or Restore according to FrmMain.pToolBar and puts the colour back. Putting it back
    /// raises this event again, and that second call only re-arms the flag, so each signal is acted
    /// on once.
    /// </summary>
    private void FrmAdjBF_BackColorChanged(object sender, System.EventArgs e)
    {
        if (_isBehaviourEnabled)
        {
            _isBehaviourEnabled = false;
            this.BackColor = _preColor;
            switch (FrmMain.pToolBar)
            {
                case LorveNiaEnum.TableMovementText.RecordRestore:
                    BtnRestoreList();
                    break;
                case LorveNiaEnum.TableMovementText.RecordSave:
                    BtnSaveList();
                    break;
            }//switch
        }
        else
            _isBehaviourEnabled = true;
    }        

    /// <summary>
    /// Marks unsaved edits and leaves only Save and Restore enabled on the toolbar.
    /// </summary>
    private void _IncidentOccured()
    {
        SessionIsDirty = true;
        RefreshToolbarText(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
    }

    /// <summary>
    /// Writes pending changes in one transaction and commits only if no command failed. A failing
    /// command goes through MessageBox_Exception, which rolls back and clears _boolDirty2, so the
    /// dirty flags stay set and the edits remain in the table.
    /// </summary>
    private void SaveTransaction()
    {
        // Keeps the focused field name and row handle so focus can be put back after the row
        // filter is reset.
        string CurrentG_Rec = gv.FocusedColumn.FieldName.ToString();
        int CurrentG_Col = (int)gv.FocusedRowHandle;
        // Moving to the read-only AdjNo cell and closing the editor commits any value still being
        // typed. EndCurrentEdit then pushes it into the DataRow so the row-state filters below see
        // it.
        gv.SelectCell(gv.FocusedRowHandle, colAdjNo);
        gv.CloseEditor();
        gv.UpdateCurrentRow();
        this.BindingContext[_dvInventory].EndCurrentEdit();
        if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            FrmMain.ConnectionStd.Open();
        FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
        //Data Row = Modified Current                    
        _dvInventory.RowStateFilter = DataViewRowState.ModifiedCurrent;

        // Assumed successful until a command fails.
        _boolDirty2 = true;
        if (_dvInventory.Count > 0)
        {
            odbcAddJournalCommand.Transaction = FrmMain.pTransaction;// APR 2009
        }
        // With the filter set, the view lists only modified rows. For example, a row whose
        // Quantity was changed to 10 sends Quantity=10 with its current ConsumedAmt and Code.
        for (int i = 0; i < _dvInventory.Count; i++)
        {
             odbcAddJournalCommand.Parameters["Quantity"].Value = _dvInventory[i]["Quantity"];// APR 2009
             odbcAddJournalCommand.Parameters["ConsumedAmt"].Value = _dvInventory[i]["ConsumedAmt"];// APR 2009
             odbcAddJournalCommand.Parameters["Code"].Value = _dvInventory[i]["Code"];// APR 2009
            
           //Update
           try
           {
               odbcAddJournalCommand.ExecuteNonQuery();
           }
           catch (System.Exception excep)
           {
               MessageBox_Exception(excep.Message);                    
           }
        }//for
                    
        //Data Row = Added
        _dvInventory.RowStateFilter = DataViewRowState.Added;

        if (_dvInventory.Count > 0)
        {
            odbcSubtractVTransactionCommand.Transaction = FrmMain.pTransaction;
        }
        // Only added rows remain in view; each is inserted with its account code, both amounts and
        // the period start date.
        for (int i = 0; i < _dvInventory.Count; i++)
        {
            odbcSubtractVTransactionCommand.Parameters["CoAccCode"].Value = _dvInventory[i]["CoAccCode"];
            odbcSubtractVTransactionCommand.Parameters["Quantity"].Value = _dvInventory[i]["Quantity"];
            odbcSubtractVTransactionCommand.Parameters["ConsumedAmt"].Value = _dvInventory[i]["ConsumedAmt"];
            odbcSubtractVTransactionCommand.Parameters["?AdjDate"].Value = adjustmentDate;

            //Insert
            try
            {
                odbcSubtractVTransactionCommand.ExecuteNonQuery();
            }
            catch (System.Exception excep)
            {
                MessageBox_Exception(excep.Message);
            }
        }//for

        if (_boolDirty2)
        {
            try
            {
               FrmMain.pTransaction.Commit();
               // AcceptChanges marks every row Unchanged, so the next save does not resend them.
               dsInventory.Inventory.AcceptChanges();
            }
            catch (System.Exception excep)
            {
                MessageBox_Exception(excep.Message);               
            }//catch
        }// if boolDirty2            

        FrmMain.ConnectionStd.Close();
        // The grid is bound to this view, so the filter must return to CurrentRows for all rows to
        // show again.
        _dvInventory.RowStateFilter = DataViewRowState.CurrentRows;

        if (_boolDirty2)
        {
            SessionIsDirty = false;
            _boolDirty3 = false;
            RefreshToolbarText(ButtonState);
        }
        FrmMain.FocusTo(gv, CurrentG_Rec, CurrentG_Col);
    }

    private void BtnSaveList()
    {                      
        SaveTransaction();                                
    }

    /// <summary>
    /// Discards local edits by clearing and reloading the Inventory table through the SELECT
    /// command, then clears the dirty flags and restores the toolbar.
    /// </summary>
    private void BtnRestoreList()
    {
        if (FrmMain.ConnectionStd.State == ConnectionState.Closed) 
                        FrmMain.ConnectionStd.Open();
        try
        {
            dsInventory.Inventory.Clear();
            dsInventory.Inventory.Load(odbcInsertCommand.ExecuteReader());
        }
        catch{}
        FrmMain.ConnectionStd.Close();

        _boolDirty = false;SessionIsDirty = false;
        _boolDirty3 = false;                
        RefreshToolbarText(ButtonState);
    }

    /// <summary>
    /// Rollback errors are ignored, such as when an earlier failure in the same save already rolled
    /// the transaction back.
    /// </summary>
    private void MessageBox_Exception(string excep)
    {
        _boolDirty2 = false;
        try
        {        
            FrmMain.pTransaction.Rollback();
        }
        catch{}

        MessageBox.Show(excep, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);                        
    }

    private void FrmAdjBF_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
    {
        GPClass.PaintForm(sender, e);
    }
            
    protected override void WndProc(ref Message m)
    {
        // Records whether the user maximized or restored the window, so Load can rerun the size
        // logic for forms opened maximized. The low four bits of WParam are masked off because the
        // system uses them internally.
        if (m.Msg == 0x112)// If window message is a system command
            if (((int)m.WParam & 0xFFF0) == 0xF120 || 
                ((int)m.WParam & 0xFFF0) == 0xF030) // if the command was restore or maximize
                FrmMain.pbIsMaximized = (((int)m.WParam & 0xFFF0) == 0xF030); 
        
        base.WndProc(ref m);
    }

    private void RefreshToolbarText(LorveNiaEnum.RefreshToolbarText ButtonState2)
    {
        GPClass.RefreshColor(this, ButtonState2, "");
    }

    /// <summary>
    /// Editor change handler for the quantity and value cells; only the first edit of a clean
    /// session refreshes the toolbar and sets _boolDirty3.
    /// </summary>
    private void SetDirty(object sender, System.EventArgs e)
    {
        if (_boolDirty == false & SessionIsDirty == false)
        {
            _IncidentOccured();
            _boolDirty3 = true;
        }
    }

    /// <summary>
    /// Validates an account code chosen in the CoAccCode lookup. A code already in the Inventory
    /// table is rejected with a message and the editor stays open; otherwise the account's engDesc
    /// is copied into the description cell and focus moves to Quantity.
    /// </summary>
    private void chkJNValid(object sender, System.ComponentModel.CancelEventArgs e)
    {
        if ((gv.EditingValue) == null) return;
        // Find uses the view's CoAccCode sort and returns -1 when no row has that code.
        int i = _dvInventoryBudget.Find(gv.EditingValue);

        if (i != -1)
        {
            GPClass.SendMessageBox(LorveNiaEnum.ErrorMessage.Record_already_exists);
            e.Cancel = true;
            return;
        }
        else
        {
            DataRowView _dataClass = (DataRowView)CoABookCoAccRLE.GetDataSourceRowByDisplayValue(gv.EditingValue);
            gv.SetRowCellValue(gv.FocusedRowHandle, colAdjDesc, _dataClass["engDesc"].ToString());
        }

        gv.FocusedColumn = colAdjQty;
    }
  }
}
