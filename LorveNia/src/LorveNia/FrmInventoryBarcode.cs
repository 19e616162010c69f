/*
 * Shows the InventoryBarcode rows returned by a stored procedure in an editable grid, writes every
 * row's ALT_CODE and BARCODE_QTY back through an update procedure in one transaction, and prints
 * or designs reports over an INV_CODE range. Load builds both commands and the report list, and
 * ReadDetail then fills DsGlb. Grid edits raise the Dirty and DirtyR flags, which SaveCheck, Save
 * and Discard consult. Toolbar commands arrive as back-color changes on the form, and
 * FrmInventoryBarcode_BackColorChanged dispatches them according to FrmMain.pToolBar. Database
 * work shares FrmMain.ConnectionStd, which is opened when closed and closed afterwards, and Save
 * also uses FrmMain.pTransaction.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace LorveNia
{
    public class FrmInventoryBarcode : MDIForm
    {
        /// <summary>
        /// ReportEdit uses this instance, while ReportPrint replaces it with a fresh RepInventory
        /// before each print or preview.
        /// </summary>
        RepInventory rpt = new RepInventory();
        OdbcCommand cmdInventoryBarcodeSelect = new OdbcCommand();
        /// <summary>
        /// EntryUpdate adds this command's two parameters once, and Save refills them for each row.
        /// </summary>
        OdbcCommand cmdInventoryBarcodeUpdate = new OdbcCommand();
        DialogResult Result;
        /// <summary>
        /// Captured at the end of Load. The back-color handler puts it back after each toolbar
        /// signal.
        /// </summary>
        private System.Drawing.Color BackIniColor;

        /// <summary>
        /// tbInv is the MSBARCODE report list bound to comboReport. tlInv starts as a shallow copy
        /// of it and is used by ReportRefresh as a temporary data source while tbInv is rebuilt.
        /// </summary>
        ArrayList tbInv = new ArrayList();
        ArrayList tlInv = new ArrayList();
        /// <summary>
        /// The size recorded in the constructor, passed to the GenPur sizing and form-state calls.
        /// </summary>
        private int WdChanged;
        private int HtChanged;
        /// <summary>
        /// DirtyR becomes true on the first grid edit and stays true until a save, discard or
        /// SaveCheck. Dirty is set on every edit and cleared by ReadDetail, Save and Discard.
        /// </summary>
        private bool DirtyR = false;
        private bool ColorChanged = false;
        private bool Dirty = false;
        /// <summary>
        /// PelmeDexSaveErrorMess clears this on the first failure, so Save skips the remaining
        /// updates and the commit.
        /// </summary>
        private bool SaveOkay = false;
        /// <summary>
        /// In ReportPrint, true opens the print dialog and false opens the preview.
        /// </summary>
        private bool bPrint = false;
        /// <summary>
        /// The default toolbar state, reapplied on activation, on Discard and when returning to the
        /// grid tab.
        /// </summary>
        private LorveNiaEnum.RefreshToolbarText RfsToolbarText;

        private HelpProvider HlpPtr;
        private GeneralPurpose GenPur = new GeneralPurpose();
        private GridControl gridControl1;
        private GridView gridView1;
        private GridColumn icInvCode;
        private GridColumn icPartNum;
        private TabControl tabControl1;
        private TabPage tpGrid;
        private TabPage tpCondition;
        private dsInventory DsGlb;
        private DataView dvInventory;
        private GridColumn icQty;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rteBarcodeQty;
        private ComboBox comboReport;
        private Label label1;
        private Label label6;
        private LookUpEdit luInvCode;
        /// <summary>
        /// dvInvCode and dvPartNum are both sorted by INV_CODE, so item 0 is the lowest code and
        /// the last item is the highest. TabControl_SelectedIndexChanged relies on this for the
        /// default range.
        /// </summary>
        private DataView dvInvCode;
        private DataView dvPartNum;
        private LookUpEdit luPartNum;
        /// <summary>
        /// Sorted by ALT_CODE so that BarcodeQtyRepository_Validating can look up an entered value
        /// with Find on the sort key.
        /// </summary>
        private DataView dvBarcode;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public FrmInventoryBarcode()
        {
            InitializeComponent();
            LoadLabel();

            this.BackColor = FrmMain.pcSkillColor;
            // The design-time size serves as the base that GenPur scales from when the font
            // changes.
            WdChanged = this.Width;
            HtChanged = this.Height;
            HlpPtr.HelpNamespace = FrmMain.pszHelpFile;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInventoryBarcode));
            this.HlpPtr = new System.Windows.Forms.HelpProvider();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.dvInventory = new System.Data.DataView();
            this.DsGlb = new LorveNia.dsInventory();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.icInvCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.icPartNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.icQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rteBarcodeQty = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpGrid = new System.Windows.Forms.TabPage();
            this.tpCondition = new System.Windows.Forms.TabPage();
            this.luPartNum = new DevExpress.XtraEditors.LookUpEdit();
            this.dvPartNum = new System.Data.DataView();
            this.luInvCode = new DevExpress.XtraEditors.LookUpEdit();
            this.dvInvCode = new System.Data.DataView();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.comboReport = new System.Windows.Forms.ComboBox();
            this.dvBarcode = new System.Data.DataView();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DsGlb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rteBarcodeQty)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tpGrid.SuspendLayout();
            this.tpCondition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.luPartNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvPartNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.luInvCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvInvCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvBarcode)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.dvInventory;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(3, 3);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rteBarcodeQty});
            this.gridControl1.Size = new System.Drawing.Size(483, 396);
            this.gridControl1.TabIndex = 1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // dvInventory
            // 
            this.dvInventory.Table = this.DsGlb.InventoryBarcode;
            // 
            // DsGlb
            // 
            this.DsGlb.DataSetName = "dsInventory";
            this.DsGlb.Locale = new System.Globalization.CultureInfo("en-US");
            this.DsGlb.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.icInvCode,
            this.icPartNum,
            this.icQty});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // icInvCode
            // 
            this.icInvCode.Caption = "icInvCode";
            this.icInvCode.FieldName = "INV_CODE";
            this.icInvCode.Name = "icInvCode";
            this.icInvCode.OptionsColumn.AllowEdit = false;
            this.icInvCode.Visible = true;
            this.icInvCode.VisibleIndex = 0;
            this.icInvCode.Width = 125;
            // 
            // icPartNum
            // 
            this.icPartNum.Caption = "icPartNum";
            this.icPartNum.FieldName = "PART_NUM";
            this.icPartNum.Name = "icPartNum";
            this.icPartNum.OptionsColumn.AllowEdit = false;
            this.icPartNum.Visible = true;
            this.icPartNum.VisibleIndex = 1;
            this.icPartNum.Width = 189;
            // 
            // icQty
            // 
            this.icQty.Caption = "icQty";
            this.icQty.ColumnEdit = this.rteBarcodeQty;
            this.icQty.FieldName = "ALT_CODE";
            this.icQty.Name = "icQty";
            this.icQty.Visible = true;
            this.icQty.VisibleIndex = 2;
            this.icQty.Width = 148;
            // 
            // rteBarcodeQty
            // 
            this.rteBarcodeQty.AutoHeight = false;
            this.rteBarcodeQty.Name = "rteBarcodeQty";
            this.rteBarcodeQty.EditValueChanged += new System.EventHandler(this.BarcodeQtyRepository_EditValueChanged);
            this.rteBarcodeQty.Validating += new System.ComponentModel.CancelEventHandler(this.BarcodeQtyRepository_Validating);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpGrid);
            this.tabControl1.Controls.Add(this.tpCondition);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(497, 433);
            this.tabControl1.TabIndex = 2;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.TabControl_SelectedIndexChanged);
            // 
            // tpGrid
            // 
            this.tpGrid.Controls.Add(this.gridControl1);
            this.tpGrid.Location = new System.Drawing.Point(4, 27);
            this.tpGrid.Name = "tpGrid";
            this.tpGrid.Padding = new System.Windows.Forms.Padding(3);
            this.tpGrid.Size = new System.Drawing.Size(489, 402);
            this.tpGrid.TabIndex = 0;
            this.tpGrid.Text = "tpGrid";
            this.tpGrid.UseVisualStyleBackColor = true;
            // 
            // tpCondition
            // 
            this.tpCondition.Controls.Add(this.luPartNum);
            this.tpCondition.Controls.Add(this.luInvCode);
            this.tpCondition.Controls.Add(this.label1);
            this.tpCondition.Controls.Add(this.label6);
            this.tpCondition.Controls.Add(this.comboReport);
            this.tpCondition.Location = new System.Drawing.Point(4, 25);
            this.tpCondition.Name = "tpCondition";
            this.tpCondition.Padding = new System.Windows.Forms.Padding(3);
            this.tpCondition.Size = new System.Drawing.Size(489, 404);
            this.tpCondition.TabIndex = 1;
            this.tpCondition.Text = "tpCondition";
            this.tpCondition.UseVisualStyleBackColor = true;
            // 
            // luPartNum
            // 
            this.luPartNum.Location = new System.Drawing.Point(299, 127);
            this.luPartNum.Name = "luPartNum";
            this.luPartNum.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.luPartNum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.luPartNum.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("INV_CODE", "INV_CODE"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PART_NUM", 80, "PART_NUM"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ALT_CODE", "ALT_CODE")});
            this.luPartNum.Properties.DataSource = this.dvPartNum;
            this.luPartNum.Properties.DisplayMember = "INV_CODE";
            this.luPartNum.Properties.NullText = "";
            this.luPartNum.Properties.ValueMember = "INV_CODE";
            this.luPartNum.Size = new System.Drawing.Size(175, 22);
            this.luPartNum.TabIndex = 31;
            // 
            // dvPartNum
            // 
            this.dvPartNum.Sort = "INV_CODE";
            this.dvPartNum.Table = this.DsGlb.InventoryBarcode;
            // 
            // luInvCode
            // 
            this.luInvCode.Location = new System.Drawing.Point(299, 91);
            this.luInvCode.Name = "luInvCode";
            this.luInvCode.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.luInvCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.luInvCode.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("INV_CODE", "INV_CODE"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PART_NUM", 80, "PART_NUM"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ALT_CODE", "ALT_CODE")});
            this.luInvCode.Properties.DataSource = this.dvInvCode;
            this.luInvCode.Properties.DisplayMember = "INV_CODE";
            this.luInvCode.Properties.NullText = "";
            this.luInvCode.Properties.ValueMember = "INV_CODE";
            this.luInvCode.Size = new System.Drawing.Size(175, 22);
            this.luInvCode.TabIndex = 30;
            // 
            // dvInvCode
            // 
            this.dvInvCode.Sort = "INV_CODE";
            this.dvInvCode.Table = this.DsGlb.InventoryBarcode;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Location = new System.Drawing.Point(119, 127);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(173, 22);
            this.label1.TabIndex = 29;
            this.label1.Text = "PART NUMBER :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.Location = new System.Drawing.Point(119, 91);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(173, 23);
            this.label6.TabIndex = 28;
            this.label6.Text = "INVENTORY CODE :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboReport
            // 
            this.comboReport.DisplayMember = "PART_NUM";
            this.comboReport.Font = new System.Drawing.Font("tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.comboReport.ItemHeight = 18;
            this.comboReport.Location = new System.Drawing.Point(171, 34);
            this.comboReport.Name = "comboReport";
            this.comboReport.Size = new System.Drawing.Size(303, 26);
            this.comboReport.TabIndex = 23;
            this.comboReport.Text = "comboReport";
            this.comboReport.ValueMember = "ID";
            // 
            // dvBarcode
            // 
            this.dvBarcode.Sort = "ALT_CODE";
            this.dvBarcode.Table = this.DsGlb.InventoryBarcode;
            // 
            // FrmInventoryBarcode
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(497, 433);
            this.Controls.Add(this.tabControl1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.HlpPtr.SetHelpKeyword(this, "150500");
            this.HlpPtr.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmInventoryBarcode";
            this.HlpPtr.SetShowHelp(this, true);
            this.Text = "FrmInventoryBarcode";
            this.Load += new System.EventHandler(this.FrmInventoryBarcode_Load);
            this.Activated += new System.EventHandler(this.FrmInventoryBarcode_Activated);
            this.Enter += new System.EventHandler(this.FrmInventoryBarcode_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmInventoryBarcode_Closing);
            this.BackColorChanged += new System.EventHandler(this.FrmInventoryBarcode_BackColorChanged);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvInventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DsGlb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rteBarcodeQty)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tpGrid.ResumeLayout(false);
            this.tpCondition.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.luPartNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvPartNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.luInvCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvInvCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvBarcode)).EndInit();
            this.ResumeLayout(false);

        }

        private void FrmInventoryBarcode_Load(object sender, System.EventArgs e)
        {
            // Fills tbInv with the saved reports of type MSBARCODE. The clone in tlInv lets
            // ReportRefresh rebind the combo while tbInv is cleared and reloaded.
            GenPur.SetComboBoxRep("MSBARCODE", tbInv);
            tlInv = (ArrayList)tbInv.Clone();
            comboReport.DataSource = tbInv;

            FrmMain.SetGridViewFont(gridView1);

            cmdInventoryBarcodeSelect.Connection = FrmMain.ConnectionStd;
            cmdInventoryBarcodeSelect.CommandText = "Sp_Inventory_BarcodeOrStockDifferenceCheck_SELECT";

            // EntryUpdate must run only once, because a second call would add another pair of
            // same-named parameters. ReadDetail then loads the grid using the select procedure set
            // above.
            EntryUpdate();
            ReadDetail();

            Cursor.Current = Cursors.Default;
            BackIniColor = this.BackColor;

            RfsToolbarText = LorveNiaEnum.RefreshToolbarText.DisableAllExceptEdit;
            ColorRefresh(RfsToolbarText);

            this.SizeChanged += new EventHandler(FrmCustomer_Resize);

            // Restores the saved form state, then calls the resize handler once so font-based
            // sizing applies without waiting for a real resize.
            GenPur.GetFormState(this);
            this.FrmCustomer_Resize(this, new EventArgs());
        }

         //-----------------------------------
         //  Language
         //-----------------------------------
        public void LoadLabel()
        {
            tpGrid.Text = FrmMain.GetWord("ITEM");
            tpCondition.Text = FrmMain.GetWord("FILTER");
            label1.Text = FrmMain.GetWord("PARTNO");
            label6.Text = FrmMain.GetWord("INVENTORYCODE");
            icInvCode.Caption = FrmMain.GetWord("ITEMCODE");
            icPartNum.Caption = FrmMain.GetWord("PARTNO");
            icQty.Caption = FrmMain.GetWord("QTY");
            // The lookup popups reuse the grid captions, so these lines must follow the caption
            // assignments above. Indexes 0 to 2 match the INV_CODE, PART_NUM and ALT_CODE lookup
            // columns added in InitializeComponent.
            luInvCode.Properties.Columns[0].Caption = icInvCode.Caption;
            luInvCode.Properties.Columns[1].Caption = icPartNum.Caption;
            luInvCode.Properties.Columns[2].Caption = icQty.Caption;
            luPartNum.Properties.Columns[0].Caption = icInvCode.Caption;
            luPartNum.Properties.Columns[1].Caption = icPartNum.Caption;
            luPartNum.Properties.Columns[2].Caption = icQty.Caption;
            if (FrmMain.pbFontChange == true)
                GenPur.ControlsSizeSave(this, WdChanged, HtChanged);
        }

         //-----------------------------------
         // Read Mode
         //-----------------------------------
        private void ReadDetail()
        {
            Dirty = false;

            // The grid is unbound while the table is cleared, reloaded and accepted, then rebound.
            // Any exception from the clear or the load is swallowed, leaving whatever rows the
            // table then holds.
            gridControl1.DataSource = null;
            try
            {
                if (dvInventory.Count > 0)
                    dvInventory.Table.Clear();
            }
            catch { }

            // Opens the shared connection only if it is closed. It is closed again after the load
            // whether or not the load succeeded.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            try
            {
                DsGlb.InventoryBarcode.Load(cmdInventoryBarcodeSelect.ExecuteReader());
            }
            catch { }
            FrmMain.ConnectionStd.Close();

            // AcceptChanges marks the loaded rows Unchanged, so later grid edits are the only
            // pending changes.
            dvInventory.Table.AcceptChanges();
            gridControl1.DataSource = dvInventory;

            // Focuses the only grid column that allows editing.
            gridView1.FocusedColumn = icQty;
        }

        private void FrmInventoryBarcode_Activated(object sender, System.EventArgs e)
        {
            // Application is responsible for handling the color changes
            ColorRefresh(RfsToolbarText);
        }

         //-------------------------------
         // Barcode Update
         //-------------------------------
        private void EntryUpdate()
        {
            cmdInventoryBarcodeUpdate.Connection = FrmMain.ConnectionStd;

            // The ODBC call syntax uses positional ? markers, so parameters bind in the order they
            // are added: ALT_CODE must stay first and BARCODE_QTY second.
            cmdInventoryBarcodeUpdate.CommandText = "{call Sp_InventoryBarcode_Update(?, ?)}";
            cmdInventoryBarcodeUpdate.Parameters.Add("ALT_CODE", OdbcType.NVarChar, 30);
            cmdInventoryBarcodeUpdate.Parameters.Add("BARCODE_QTY", OdbcType.Int);
        }

        private void SaveCheck()
        {
            try
            {
                // The prompt appears only when Dirty and DirtyR are both set and the view has
                // rows. No discards by reloading, and any other answer saves. With Dirty set but
                // DirtyR clear, the changes are discarded without asking.
                if (Dirty == true)
                {
                    if (this.BindingContext[dvInventory].Count != 0)
                    {
                        if (DirtyR == true)
                        {
                            Result = GenPur.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
                            if (Result == DialogResult.No)
                            {
                                Discard();
                            }
                            else
                                Save();
                        }
                        else
                        {
                            Discard();
                        }
                    }
                }
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            // DirtyR is cleared even when the save or discard throws.
            DirtyR = false;
        }

        private void FrmCustomer_Resize(object sender, System.EventArgs e)
        {
            if (FrmMain.pbFontChange == true)
                GenPur.ControlsSizeGet(this, WdChanged, HtChanged);
            comboReport.SelectionLength = 0;
        }

        private void ParentColorRefresh()
        {
            // Sets the parent's back color to AliceBlue and back to its original value, so any
            // BackColorChanged handling on the parent runs with the FrmMain flags set just before
            // this call.
            Color ActiveColor = this.ParentForm.BackColor;
            ParentForm.BackColor = Color.AliceBlue;
            ParentForm.BackColor = ActiveColor;
        }

        private void FrmInventoryBarcode_BackColorChanged(object sender, EventArgs e)
        {
            // Events alternate. One that finds the flag clear only sets it, and the next one
            // clears it, restores BackIniColor and runs the action chosen by FrmMain.pToolBar.
            // Restoring the color can raise this handler again while the flag is clear.
            if (ColorChanged == true)
            {
                ColorChanged = false;
                this.BackColor = BackIniColor;
                switch (FrmMain.pToolBar)
                {
                    case LorveNiaEnum.TableMovementText.RecordRestore:
                        Discard();
                        break;
                    case LorveNiaEnum.TableMovementText.RecordSave:
                        Save();
                        break;
                    case LorveNiaEnum.TableMovementText.Print:
                        bPrint = true;
                        ReportPrint();
                        break;
                    case LorveNiaEnum.TableMovementText.Preview:
                        bPrint = false;
                        ReportPrint();
                        break;
                    case LorveNiaEnum.TableMovementText.ReportEdit:
                        // Editing needs a selected report. Deleting is offered only while the list
                        // holds more than one report.
                        if (comboReport.SelectedIndex != -1)
                            ReportEdit();
                        break;
                    case LorveNiaEnum.TableMovementText.ReportDelete:
                        if (comboReport.Items.Count > 1)
                        {
                            Result = GenPur.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_report);
                            if (Result == DialogResult.Yes)
                            {
                                GenPur.DeleteReport(tbInv, tlInv, comboReport);
                                // After a deletion, selects the last entry left in the list.
                                comboReport.SelectedIndex = comboReport.Items.Count - 1;
                            }
                        }
                        break;
                }
            }
            else
                ColorChanged = true;
        }

        private void FrmInventoryBarcode_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            GenPur.SaveFormState(this, WdChanged, HtChanged);
            // Pending edits are saved or discarded before the main form's menu and toolbar flags
            // are set and the parent is signalled.
            SaveCheck();
            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionProductsBarcode;
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            ParentColorRefresh();

            this.Dispose();
            this.Close();
        }

        private void ColorRefresh(LorveNiaEnum.RefreshToolbarText ToolbarText)
        {
            GenPur.RefreshColor(this, ToolbarText, "CNTGRSAP");
        }

        /// <summary>
        /// Runs on the first edit after a load or save, marking the form changed and enabling save,
        /// edit and restore on the toolbar. The caller then sets Dirty to true.
        /// </summary>
        private void RecordChanged()
        {
            DirtyR = true;
            Dirty = false;
            ColorRefresh(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveEditRestore);
        }

        private void BarcodeQtyRepository_EditValueChanged(object sender, EventArgs e)
        {
            if (DirtyR == false)
            {
                RecordChanged();
            }
            Dirty = true;
        }

        private void Save()
        {
            Cursor.Current = Cursors.WaitCursor;
            // CloseEditor and UpdateCurrentRow push the value still in the active editor into its
            // row before the rows are read.
            gridView1.CloseEditor();
            gridView1.UpdateCurrentRow();
            Dirty = false;
            gridControl1.DataSource = null;

            SaveOkay = true;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
            cmdInventoryBarcodeUpdate.Transaction = FrmMain.pTransaction;
            // Every row in the view, changed or not, is sent as one update call. For example, with
            // three rows where the second call fails, the handler rolls back and clears SaveOkay,
            // the third call is skipped and no commit is attempted.
            for (int i = 0; i < dvInventory.Count; i++)
            {
                cmdInventoryBarcodeUpdate.Parameters["ALT_CODE"].Value = dvInventory[i]["ALT_CODE"];
                cmdInventoryBarcodeUpdate.Parameters["BARCODE_QTY"].Value = dvInventory[i]["BARCODE_QTY"];
                try
                {
                    if (SaveOkay == true)
                        cmdInventoryBarcodeUpdate.ExecuteNonQuery();
                }
                catch (Exception error)
                {
                    PelmeDexSaveErrorMess(error.Message);
                }
            }
            if (SaveOkay == true)
            {
                try
                {
                    FrmMain.pTransaction.Commit();

                }
                catch (Exception error)
                {
                    PelmeDexSaveErrorMess(error.Message);
                }
            }
            FrmMain.ConnectionStd.Close();
            // Resets the row-state filter, and Discard then reloads from the database. After a
            // failed save the grid therefore shows the stored values, and the edits are gone.
            dvInventory.RowStateFilter = DataViewRowState.CurrentRows;
            Discard();
            Cursor.Current = Cursors.Default;
        }

        private void Discard()
        {
            Dirty = false;
            // Reloading rebinds the grid. The flags are cleared around the reload, and the default
            // toolbar state is reapplied.
            ReadDetail();
            DirtyR = false;
            Dirty = false;

            ColorRefresh(RfsToolbarText);
        }

        private void PelmeDexSaveErrorMess(string message)
        {
            SaveOkay = false;
            try
            {
                // Any exception from Rollback is swallowed so that the message is still shown.
                FrmMain.pTransaction.Rollback();
            }
            catch{}
            MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }

        private void ReportEdit()
        {
            Cursor.Current = Cursors.WaitCursor;
            DataSet dsReport = new DataSet();
            DataTable dtReport;
            MiscTable mtReport = (MiscTable)comboReport.SelectedItem;
            GenPur.CreateReport(rpt, int.Parse(mtReport.Code));
            // Clone copies only the schema, so the designer sees the InventoryBarcode field names
            // in an empty table.
            dtReport = DsGlb.Tables["InventoryBarcode"].Clone();
            dsReport.Tables.Add(dtReport);
            rpt.DataSource = dsReport;
            rpt.DataMember = dtReport.TableName;
            ReportDesigner frmDesigner = new ReportDesigner();
            // The designer gets the combo's selected value as the report ID, while the layout
            // loaded above came from mtReport.Code.
            frmDesigner.iID = int.Parse(comboReport.SelectedValue.ToString());
            frmDesigner.szRepType = "MSBARCODE";
            frmDesigner.xrDesignPanel.OpenReport(rpt);
            try
            {
                frmDesigner.ShowDialog();
            }
            finally
            {
                // The finally block refreshes the list when the designer returned a new name, even
                // if ShowDialog threw, and disposes the designer in either case.
                if (frmDesigner.szNewName != "")
                    ReportRefresh(frmDesigner.szNewName);
                frmDesigner.Dispose();
            }
        }

        private void ReportRefresh(string NewName)
        {
            if (comboReport.SelectedIndex != -1)
            {
                // The combo is pointed at tlInv while tbInv is cleared and refilled, then rebound.
                // FindString selects the first entry starting with the new name, or -1 if none
                // matches.
                comboReport.DataSource = tlInv;
                tbInv.Clear();
                GenPur.SetComboBoxRep("MSBARCODE", tbInv);
                comboReport.DataSource = tbInv;
                comboReport.SelectedIndex = comboReport.FindString(NewName);
            }
        }

        private void ReportPrint()
        {
            comboReport.Focus();
            // Printing needs a selected report, so this returns silently when there is none.
            if (comboReport.SelectedIndex == -1)
                return;
            Cursor.Current = Cursors.WaitCursor;
            MiscTable mtReport = (MiscTable)comboReport.SelectedItem;
            rpt = new RepInventory();
            GenPur.CreateReport(rpt, int.Parse(mtReport.Code));
            // Keeps the rows whose INV_CODE lies between the two lookup texts inclusive, compared
            // as strings. For example, A100 to A300 keeps A100, A250 and A300 but not A301. The
            // filter is cleared after the dialog closes.
            dvInventory.RowFilter = "INV_CODE >= '" + luInvCode.Text + "' AND INV_CODE <= '" + luPartNum.Text + "'";
            rpt.DataSource = dvInventory;
            // The report is bound to the filtered view before FrmMain.SetRepInventory is applied
            // to it.
            FrmMain.SetRepInventory(rpt);
            Cursor.Current = Cursors.Default;
            ReportPrintTool printTool = new ReportPrintTool(rpt);
            if (bPrint == true)
            {
                Cursor.Current = Cursors.Default;
                printTool.PrintDialog();
            }
            else
                printTool.ShowPreviewDialog();
            dvInventory.RowFilter = "";
        }

        private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            int idx = tabControl1.SelectedIndex;
            switch (idx)
            {
                // On the grid tab, pending changes keep save, restore and delete enabled;
                // otherwise the default toolbar state returns. Only the filter tab reaches the
                // print-only state below.
                case 0:
                    if(DirtyR == true)
                        ColorRefresh(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
                    else
                        ColorRefresh(RfsToolbarText);
                    return;
                default:
                    // On the first visit to the filter tab the range defaults to the lowest and
                    // highest INV_CODE, because both lookup views are sorted by it.
                    if (luInvCode.ItemIndex == -1)
                    {
                        luInvCode.ItemIndex = 0;
                        luPartNum.ItemIndex = dvPartNum.Count - 1;
                    }
                    break;
            }
            ColorRefresh(LorveNiaEnum.RefreshToolbarText.DisableAllExceptPrint);
        }

        private void BarcodeQtyRepository_Validating(object sender, CancelEventArgs e)
        {
            if (DirtyR == true)
            {
                // Find searches dvBarcode by its ALT_CODE sort key. A hit means some row already
                // holds this code, and e.Cancel keeps the editor open until the value changes.
                int ListIndex = dvBarcode.Find(gridView1.EditingValue);
                if (ListIndex != -1)
                {
                    GenPur.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
                    e.Cancel = true;
                }
            }
        }
    }
}
