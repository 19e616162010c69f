/*
 * Builds the Inventory Kit form: one typed data set, several DataViews over its tables, and a
 * two-tab layout. On the Kit Item tab, the upper panel's text boxes and combos bind to the current
 * row of dvInventoryKitItems, and the lower DevExpress grid edits kit component rows from
 * dvInventoryKit. The History tab has a date range, a show button and a read-only log grid.
 * Components are created first, then held in BeginInit/SuspendLayout, configured, and released in
 * matching EndInit/ResumeLayout calls so bindings and layout settle once.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using LorveNia.Properties;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;
using KeyEventArgs = System.Windows.Forms.KeyEventArgs;
using System.Resources;
using System.Globalization;
namespace LorveNia
{
    public partial class FrmInventoryKit : MDIForm
    {
        /// <summary>
        /// Holds Inventory rows with a nonzero inKitValue or parKitValue, sorted by ITEMNO. The
        /// header controls bind to its current row, so changing its position updates code,
        /// description, combos and quantities together.
        /// </summary>
        private DataView dvInventoryKitItems;
        /// <summary>
        /// Owns the Inventory, InventoryKit, InventoryKitLog, PurchaseDetail, PurchaseDetailLog and
        /// SOReport tables that every DataView in this form reads.
        /// </summary>
        private dsInventory dsInventory1;
        /// <summary>
        /// An unfiltered view over InventoryKit that feeds gridKit. Rows added through the grid's
        /// bottom new-item row go into this table.
        /// </summary>
        private DataView dvInventoryKit;
        /// <summary>
        /// A read-only view of kit items (isKit=True), ordered by description instead of ITEMNO.
        /// </summary>
        private DataView dvKitByDescription;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.Button btnKitValueLookup;
        /// <summary>
        /// Shows description and returns ITEMNO as its value. No data source is assigned to it in
        /// this method.
        /// </summary>
        private System.Windows.Forms.ComboBox cboKitValueItem;
        private System.Windows.Forms.Button btnReferenceLookup;
        /// <summary>
        /// Contains the two radio buttons, so checking one clears the other.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox2;
        // The kind of posting: the save takes the kit route (_SaveMTKIT) when rdoStockKit is checked and the disassembly
        // route otherwise, and writes rdoStockKit.Checked in the header; rdoNonStockKit is checked for disassembly
        // (Calculate_Cost's kit stock check). The first is checked by default on the kit (assembly) screen.
        private System.Windows.Forms.RadioButton rdoStockKit;
        private System.Windows.Forms.RadioButton rdoNonStockKit;
        private System.Windows.Forms.Label lblKitValue2;
        private System.Windows.Forms.TextBox txtReferenceNo;
        private System.Windows.Forms.Label lblTransactionDate;
        private System.Windows.Forms.DateTimePicker dtpTransactionDate;
        private System.Windows.Forms.Label lblReferenceNo;
        private System.Windows.Forms.Label lblKitValue;
        private System.Windows.Forms.Label lblAvailableQuantity;
        private System.Windows.Forms.TextBox txtKitValue;
        /// <summary>
        /// A read-only display of the current row's QuantityInKit. Tab skips it.
        /// </summary>
        private System.Windows.Forms.TextBox txtQuantityInKit;
        private System.Windows.Forms.Label lblNonStock;
        private System.Windows.Forms.Label lblStock;
        private System.Windows.Forms.Label lblCode;
        /// <summary>
        /// Disabled, so it only displays the description for the current row's ParItemNo.
        /// </summary>
        private System.Windows.Forms.ComboBox cboStock;
        private System.Windows.Forms.ComboBox cboNonStock;
        private System.Windows.Forms.TextBox txtAvailableQuantity;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabKitItem;
        public SplitContainerControl splitContainerControl2;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.ComboBox cboKitItem;
        public GridControl gridKit;
        private GridView gridViewKit;
        private GridColumn colParItemNo;
        /// <summary>
        /// The ParItemNo cell editor, which chooses among kit items by ITEMNO and shows their
        /// description. ShowDropDown Never stops a click from opening the popup. Its value change,
        /// close-up and leave events run form handlers.
        /// </summary>
        private RepositoryItemGridLookUpEdit repItemLookup;
        private GridView repItemLookupView;
        private GridColumn colLookupItemNo;
        private GridColumn colLookupDescription;
        private GridColumn colLookupCost;
        private GridColumn colEstValue;
        private RepositoryItemTextEdit repEstValue;
        private GridColumn colUnrealizedQty;
        /// <summary>
        /// Display only: AllowEdit is false.
        /// </summary>
        private GridColumn colQtyInStock;
        private GridColumn colQuantity;
        /// <summary>
        /// Neither visible nor editable.
        /// </summary>
        private GridColumn colUnit;
        private RepositoryItemLookUpEdit repUnit;
        private GridColumn colTotalCost;
        private GridColumn colAssetAccount;
        private RepositoryItemLookUpEdit repAssetAccount;
        private RepositoryItemTextEdit repTextEdit;
        private System.Windows.Forms.TabPage tabHistory;
        public SplitContainerControl splitContainerControl1;
        private System.Windows.Forms.DateTimePicker dtpEndDate;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.Button btnShowHistory;
        private System.Windows.Forms.Label lblStartDate;
        private System.Windows.Forms.DateTimePicker dtpStartDate;
        public GridControl gridHistory;
        /// <summary>
        /// The history grid's source. AllowNew false blocks new log rows, and gridViewHistory is
        /// also set non-editable.
        /// </summary>
        private DataView dvInventoryKitLog;
        private GridView gridViewHistory;
        private GridColumn colHistItemNo;
        private GridColumn colDeleted;
        private RepositoryItemCheckEdit repDeleted;
        private GridColumn colInvoiceNumber;
        private GridColumn colHistKitValue;
        private GridColumn colTransactionDate;
        private GridColumn colTimestamp;
        private GridColumn colInventory;
        private RepositoryItemLookUpEdit repInventory;
        private GridColumn colEncoder;
        private RepositoryItemLookUpEdit repEncoder;
        /// <summary>
        /// Same filter and sort as dvKitLookup, but rows cannot be added, edited or deleted.
        /// </summary>
        private DataView dvKitItems;
        private DataView dvSOReport;
        /// <summary>
        /// Same filter and sort as dvInventoryKitItems. No control in this method binds to it.
        /// </summary>
        private DataView dvKitValueItems;
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInventoryKit));
            this.dka = new dsCommon();
            this.dvInventoryKitItems = new DataView();
            this.dsInventory1 = new LorveNia.dsInventory();
            this.dvInventoryKit = new DataView();
            this.dvKitByDescription = new DataView();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.dvKitLookup = new DataView();
            this.dmd = new DataView();
            this.dme = new DataView();
            this.btnKitValueLookup = new System.Windows.Forms.Button();
            this.cboKitValueItem = new System.Windows.Forms.ComboBox();
            this.btnReferenceLookup = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdoStockKit = new System.Windows.Forms.RadioButton();
            this.rdoNonStockKit = new System.Windows.Forms.RadioButton();
            this.lblKitValue2 = new System.Windows.Forms.Label();
            this.txtReferenceNo = new System.Windows.Forms.TextBox();
            this.lblTransactionDate = new System.Windows.Forms.Label();
            this.dtpTransactionDate = new System.Windows.Forms.DateTimePicker();
            this.lblReferenceNo = new System.Windows.Forms.Label();
            this.lblKitValue = new System.Windows.Forms.Label();
            this.lblAvailableQuantity = new System.Windows.Forms.Label();
            this.txtKitValue = new System.Windows.Forms.TextBox();
            this.txtQuantityInKit = new System.Windows.Forms.TextBox();
            this.lblNonStock = new System.Windows.Forms.Label();
            this.lblStock = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.cboStock = new System.Windows.Forms.ComboBox();
            this.cboNonStock = new System.Windows.Forms.ComboBox();
            this.txtAvailableQuantity = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabKitItem = new System.Windows.Forms.TabPage();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.btxtKitItemNo = new LorveNia.ButtonEdit();
            this.lblDescription = new System.Windows.Forms.Label();
            this.cboKitItem = new System.Windows.Forms.ComboBox();
            this.gridKit = new DevExpress.XtraGrid.GridControl();
            this.gridViewKit = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colParItemNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repItemLookup = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repItemLookupView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colLookupItemNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLookupDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLookupCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEstValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repEstValue = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colUnrealizedQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQtyInStock = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repUnit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colTotalCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAssetAccount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repAssetAccount = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.tabHistory = new System.Windows.Forms.TabPage();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.btnShowHistory = new System.Windows.Forms.Button();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
            this.gridHistory = new DevExpress.XtraGrid.GridControl();
            this.dvInventoryKitLog = new DataView();
            this.gridViewHistory = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colHistItemNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeleted = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repDeleted = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colInvoiceNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHistKitValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransactionDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTimestamp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInventory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repInventory = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colEncoder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repEncoder = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.dvKitItems = new DataView();
            this.dvSOReport = new DataView();
            this.dvKitValueItems = new DataView();
            ((System.ComponentModel.ISupportInitialize)(this.dka)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvInventoryKitItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventory1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvInventoryKit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvKitByDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvKitLookup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dmd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dme)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabKitItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridKit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewKit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemLookup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemLookupView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repEstValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repAssetAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTextEdit)).BeginInit();
            this.tabHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvInventoryKitLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDeleted)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repEncoder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvKitItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvSOReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvKitValueItems)).BeginInit();
            this.SuspendLayout();
            // 
            // dka
            // 
            this.dka.DataSetName = "dsCommon";
            this.dka.Locale = new System.Globalization.CultureInfo("en-US");
            this.dka.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dvInventoryKitItems
            // 
            this.dvInventoryKitItems.RowFilter = "inKitValue<>0 Or parKitValue<>0";
            this.dvInventoryKitItems.Sort = "ITEMNO";
            this.dvInventoryKitItems.Table = this.dsInventory1.Inventory;
            // 
            // dsInventory1
            // 
            this.dsInventory1.DataSetName = "dsInventory";
            this.dsInventory1.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsInventory1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dvInventoryKit
            // 
            this.dvInventoryKit.Table = this.dsInventory1.InventoryKit;
            // 
            // dvKitByDescription
            // 
            this.dvKitByDescription.AllowDelete = false;
            this.dvKitByDescription.AllowEdit = false;
            this.dvKitByDescription.AllowNew = false;
            this.dvKitByDescription.RowFilter = "isKit=True";
            this.dvKitByDescription.Sort = "description";
            this.dvKitByDescription.Table = this.dsInventory1.Inventory;
            // 
            // dvKitLookup
            // 
            this.dvKitLookup.RowFilter = "isKit=True";
            this.dvKitLookup.Sort = "ITEMNO";
            this.dvKitLookup.Table = this.dsInventory1.Inventory;
            // 
            // dmd
            // 
            this.dmd.Table = this.dsInventory1.PurchaseDetail;
            // 
            // dme
            // 
            this.dme.Table = this.dsInventory1.PurchaseDetailLog;
            // 
            // btnKitValueLookup
            // 
            this.btnKitValueLookup.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnKitValueLookup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnKitValueLookup.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnKitValueLookup.Image = ((System.Drawing.Image)(resources.GetObject("dni.Image")));
            this.btnKitValueLookup.Location = new System.Drawing.Point(627, 131);
            this.btnKitValueLookup.Name = "dni";
            this.btnKitValueLookup.Size = new System.Drawing.Size(25, 24);
            this.btnKitValueLookup.TabIndex = 42;
            this.btnKitValueLookup.UseVisualStyleBackColor = false;
            this.btnKitValueLookup.Click += new System.EventHandler(this.btnKitValueLookup_Click);
            // 
            // cboKitValueItem
            // 
            this.cboKitValueItem.DisplayMember = "description";
            this.cboKitValueItem.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cboKitValueItem.Location = new System.Drawing.Point(525, 131);
            this.cboKitValueItem.Name = "dnh";
            this.cboKitValueItem.Size = new System.Drawing.Size(97, 24);
            this.cboKitValueItem.TabIndex = 41;
            this.cboKitValueItem.TabStop = false;
            this.cboKitValueItem.ValueMember = "ITEMNO";
            // 
            // btnReferenceLookup
            // 
            this.btnReferenceLookup.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnReferenceLookup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReferenceLookup.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnReferenceLookup.Image = ((System.Drawing.Image)(resources.GetObject("dnf.Image")));
            this.btnReferenceLookup.Location = new System.Drawing.Point(596, 72);
            this.btnReferenceLookup.Name = "dnf";
            this.btnReferenceLookup.Size = new System.Drawing.Size(26, 24);
            this.btnReferenceLookup.TabIndex = 40;
            this.btnReferenceLookup.TabStop = false;
            this.btnReferenceLookup.UseVisualStyleBackColor = false;
            this.btnReferenceLookup.Click += new System.EventHandler(this.btnReferenceLookup_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdoStockKit);
            this.groupBox2.Controls.Add(this.rdoNonStockKit);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox2.Location = new System.Drawing.Point(335, 30);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(317, 38);
            this.groupBox2.TabIndex = 38;
            this.groupBox2.TabStop = false;
            // 
            // rdoStockKit
            // 
            this.rdoStockKit.Checked = true;
            this.rdoStockKit.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rdoStockKit.Location = new System.Drawing.Point(13, 12);
            this.rdoStockKit.Name = "Stock Kit";
            this.rdoStockKit.Size = new System.Drawing.Size(153, 20);
            this.rdoStockKit.TabIndex = 0;
            this.rdoStockKit.TabStop = true;
            this.rdoStockKit.Text = "Stock Kit";
            // 
            // rdoNonStockKit
            // 
            this.rdoNonStockKit.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rdoNonStockKit.Location = new System.Drawing.Point(168, 12);
            this.rdoNonStockKit.Name = "Non Stock Kit";
            this.rdoNonStockKit.Size = new System.Drawing.Size(145, 20);
            this.rdoNonStockKit.TabIndex = 1;
            this.rdoNonStockKit.Text = "Non Stock Kit";
            // 
            // lblKitValue2
            // 
            this.lblKitValue2.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblKitValue2.Location = new System.Drawing.Point(337, 132);
            this.lblKitValue2.Name = "Kit Value";
            this.lblKitValue2.Size = new System.Drawing.Size(121, 20);
            this.lblKitValue2.TabIndex = 37;
            this.lblKitValue2.Text = "Kit Value";
            this.lblKitValue2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtReferenceNo
            // 
            this.txtReferenceNo.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txtReferenceNo.Location = new System.Drawing.Point(463, 73);
            this.txtReferenceNo.Name = "dmu";
            this.txtReferenceNo.Size = new System.Drawing.Size(126, 23);
            this.txtReferenceNo.TabIndex = 1;
            this.txtReferenceNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.moveText_KeyUp);
            // 
            // lblTransactionDate
            // 
            this.lblTransactionDate.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblTransactionDate.Location = new System.Drawing.Point(337, 102);
            this.lblTransactionDate.Name = "Transaction Date";
            this.lblTransactionDate.Size = new System.Drawing.Size(121, 20);
            this.lblTransactionDate.TabIndex = 35;
            this.lblTransactionDate.Text = "Transaction Date";
            this.lblTransactionDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpTransactionDate
            // 
            this.dtpTransactionDate.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtpTransactionDate.Location = new System.Drawing.Point(463, 102);
            this.dtpTransactionDate.Name = "dms";
            this.dtpTransactionDate.Size = new System.Drawing.Size(189, 23);
            this.dtpTransactionDate.TabIndex = 2;
            this.dtpTransactionDate.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            this.dtpTransactionDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.moveText_KeyUp);
            // 
            // lblReferenceNo
            // 
            this.lblReferenceNo.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblReferenceNo.Location = new System.Drawing.Point(337, 72);
            this.lblReferenceNo.Name = "Reference No.";
            this.lblReferenceNo.Size = new System.Drawing.Size(121, 20);
            this.lblReferenceNo.TabIndex = 33;
            this.lblReferenceNo.Text = "Reference No.";
            this.lblReferenceNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKitValue
            // 
            this.lblKitValue.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblKitValue.Location = new System.Drawing.Point(15, 130);
            this.lblKitValue.Name = "Kit Value";
            this.lblKitValue.Size = new System.Drawing.Size(137, 20);
            this.lblKitValue.TabIndex = 32;
            this.lblKitValue.Text = "Kit Value";
            this.lblKitValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAvailableQuantity
            // 
            this.lblAvailableQuantity.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblAvailableQuantity.Location = new System.Drawing.Point(15, 99);
            this.lblAvailableQuantity.Name = "Available Quantity";
            this.lblAvailableQuantity.Size = new System.Drawing.Size(137, 20);
            this.lblAvailableQuantity.TabIndex = 31;
            this.lblAvailableQuantity.Text = "Available Quantity";
            this.lblAvailableQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKitValue
            // 
            this.txtKitValue.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txtKitValue.Location = new System.Drawing.Point(463, 131);
            this.txtKitValue.Name = "dmo";
            this.txtKitValue.Size = new System.Drawing.Size(57, 23);
            this.txtKitValue.TabIndex = 3;
            this.txtKitValue.Text = "0";
            this.txtKitValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKitValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.moveText_KeyUp);
            // 
            // txtQuantityInKit
            // 
            this.txtQuantityInKit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvInventoryKitItems, "QuantityInKit", true));
            this.txtQuantityInKit.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txtQuantityInKit.Location = new System.Drawing.Point(157, 130);
            this.txtQuantityInKit.Name = "dmn";
            this.txtQuantityInKit.ReadOnly = true;
            this.txtQuantityInKit.Size = new System.Drawing.Size(167, 23);
            this.txtQuantityInKit.TabIndex = 28;
            this.txtQuantityInKit.TabStop = false;
            this.txtQuantityInKit.Text = "0";
            this.txtQuantityInKit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblNonStock
            // 
            this.lblNonStock.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblNonStock.Location = new System.Drawing.Point(14, 67);
            this.lblNonStock.Name = "Non Stock";
            this.lblNonStock.Size = new System.Drawing.Size(137, 20);
            this.lblNonStock.TabIndex = 4;
            this.lblNonStock.Text = "Non Stock";
            this.lblNonStock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblStock
            // 
            this.lblStock.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblStock.Location = new System.Drawing.Point(14, 38);
            this.lblStock.Name = "Stock";
            this.lblStock.Size = new System.Drawing.Size(137, 20);
            this.lblStock.TabIndex = 3;
            this.lblStock.Text = "Stock";
            this.lblStock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCode
            // 
            this.lblCode.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblCode.Location = new System.Drawing.Point(14, 9);
            this.lblCode.Name = "Code";
            this.lblCode.Size = new System.Drawing.Size(137, 20);
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "Code";
            this.lblCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboStock
            // 
            this.cboStock.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dvInventoryKitItems, "ParItemNo", true));
            this.cboStock.DisplayMember = "description";
            this.cboStock.Enabled = false;
            this.cboStock.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cboStock.Location = new System.Drawing.Point(157, 39);
            this.cboStock.Name = "dmi";
            this.cboStock.Size = new System.Drawing.Size(167, 24);
            this.cboStock.TabIndex = 0;
            this.cboStock.TabStop = false;
            this.cboStock.ValueMember = "ITEMNO";
            // 
            // cboNonStock
            // 
            this.cboNonStock.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dvInventoryKitItems, "GLItemNumber", true));
            this.cboNonStock.DisplayMember = "description";
            this.cboNonStock.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cboNonStock.Location = new System.Drawing.Point(157, 69);
            this.cboNonStock.Name = "dmj";
            this.cboNonStock.Size = new System.Drawing.Size(167, 24);
            this.cboNonStock.TabIndex = 2;
            this.cboNonStock.TabStop = false;
            this.cboNonStock.ValueMember = "ITEMNO";
            // 
            // txtAvailableQuantity
            // 
            this.txtAvailableQuantity.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvInventoryKitItems, "costPrice", true));
            this.txtAvailableQuantity.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txtAvailableQuantity.Location = new System.Drawing.Point(157, 100);
            this.txtAvailableQuantity.Name = "dmm";
            this.txtAvailableQuantity.ReadOnly = true;
            this.txtAvailableQuantity.Size = new System.Drawing.Size(167, 23);
            this.txtAvailableQuantity.TabIndex = 1;
            this.txtAvailableQuantity.TabStop = false;
            this.txtAvailableQuantity.Text = "0";
            this.txtAvailableQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabKitItem);
            this.tabControl1.Controls.Add(this.tabHistory);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "dmw";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(694, 450);
            this.tabControl1.TabIndex = 4;
            this.tabControl1.TabStop = false;
            this.tabControl1.Click += new System.EventHandler(this.CmdTab_Click);
            // 
            // tabKitItem
            // 
            this.tabKitItem.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabKitItem.Controls.Add(this.splitContainerControl2);
            this.tabKitItem.Location = new System.Drawing.Point(4, 27);
            this.tabKitItem.Name = "Kit Item";
            this.tabKitItem.Size = new System.Drawing.Size(686, 419);
            this.tabKitItem.TabIndex = 0;
            this.tabKitItem.Text = "Kit Item";
            this.tabKitItem.Paint += new System.Windows.Forms.PaintEventHandler(this.Tab_Paint);
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.splitContainerControl2.Appearance.Options.UseBackColor = true;
            this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.Horizontal = false;
            this.splitContainerControl2.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl2.Name = "splitContainerControl2";
            // 
            // splitContainerControl2.Panel1
            // 
            this.splitContainerControl2.Panel1.Controls.Add(this.btxtKitItemNo);
            this.splitContainerControl2.Panel1.Controls.Add(this.lblDescription);
            this.splitContainerControl2.Panel1.Controls.Add(this.cboKitItem);
            this.splitContainerControl2.Panel1.Controls.Add(this.lblCode);
            this.splitContainerControl2.Panel1.Controls.Add(this.btnKitValueLookup);
            this.splitContainerControl2.Panel1.Controls.Add(this.txtAvailableQuantity);
            this.splitContainerControl2.Panel1.Controls.Add(this.cboKitValueItem);
            this.splitContainerControl2.Panel1.Controls.Add(this.cboNonStock);
            this.splitContainerControl2.Panel1.Controls.Add(this.btnReferenceLookup);
            this.splitContainerControl2.Panel1.Controls.Add(this.cboStock);
            this.splitContainerControl2.Panel1.Controls.Add(this.lblStock);
            this.splitContainerControl2.Panel1.Controls.Add(this.groupBox2);
            this.splitContainerControl2.Panel1.Controls.Add(this.lblNonStock);
            this.splitContainerControl2.Panel1.Controls.Add(this.lblKitValue2);
            this.splitContainerControl2.Panel1.Controls.Add(this.txtReferenceNo);
            this.splitContainerControl2.Panel1.Controls.Add(this.txtQuantityInKit);
            this.splitContainerControl2.Panel1.Controls.Add(this.lblTransactionDate);
            this.splitContainerControl2.Panel1.Controls.Add(this.txtKitValue);
            this.splitContainerControl2.Panel1.Controls.Add(this.dtpTransactionDate);
            this.splitContainerControl2.Panel1.Controls.Add(this.lblAvailableQuantity);
            this.splitContainerControl2.Panel1.Controls.Add(this.lblReferenceNo);
            this.splitContainerControl2.Panel1.Controls.Add(this.lblKitValue);
            this.splitContainerControl2.Panel1.Text = "Panel1";
            // 
            // splitContainerControl2.Panel2
            // 
            this.splitContainerControl2.Panel2.Controls.Add(this.gridKit);
            this.splitContainerControl2.Panel2.Text = "Panel2";
            this.splitContainerControl2.Size = new System.Drawing.Size(686, 419);
            this.splitContainerControl2.SplitterPosition = 188;
            this.splitContainerControl2.TabIndex = 2;
            this.splitContainerControl2.Text = "splitContainerControl2";
            // 
            // btxtKitItemNo
            // 
            this.btxtKitItemNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btxtKitItemNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvInventoryKitItems, "ITEMNO", true));
            this.btxtKitItemNo.Location = new System.Drawing.Point(157, 9);
            this.btxtKitItemNo.MinimumSize = new System.Drawing.Size(2, 22);
            this.btxtKitItemNo.Name = "dot";
            this.btxtKitItemNo.Size = new System.Drawing.Size(167, 24);
            this.btxtKitItemNo.TabIndex = 44;
            this.btxtKitItemNo.Click += new System.EventHandler(this.btxtKitItemNo_Click);
            this.btxtKitItemNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btxtKitItemNo_KeyDown);
            this.btxtKitItemNo.Validating += new System.ComponentModel.CancelEventHandler(this.btxtKitItemNo_Validating);
            // 
            // lblDescription
            // 
            this.lblDescription.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDescription.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvInventoryKitItems, "description", true));
            this.lblDescription.Location = new System.Drawing.Point(335, 9);
            this.lblDescription.Name = "dos";
            this.lblDescription.Size = new System.Drawing.Size(317, 24);
            this.lblDescription.TabIndex = 43;
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboKitItem
            // 
            this.cboKitItem.DisplayMember = "description";
            this.cboKitItem.DropDownWidth = 250;
            this.cboKitItem.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cboKitItem.ForeColor = System.Drawing.Color.Blue;
            this.cboKitItem.Location = new System.Drawing.Point(157, 158);
            this.cboKitItem.Name = "dnj";
            this.cboKitItem.Size = new System.Drawing.Size(167, 24);
            this.cboKitItem.TabIndex = 42;
            this.cboKitItem.TabStop = false;
            this.cboKitItem.ValueMember = "ITEMNO";
            // 
            // gridKit
            // 
            this.gridKit.DataSource = this.dvInventoryKit;
            this.gridKit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridKit.Location = new System.Drawing.Point(0, 0);
            this.gridKit.MainView = this.gridViewKit;
            this.gridKit.Name = "dny";
            this.gridKit.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repEstValue,
            this.repTextEdit,
            this.repItemLookup,
            this.repUnit,
            this.repAssetAccount});
            this.gridKit.Size = new System.Drawing.Size(686, 225);
            this.gridKit.TabIndex = 2;
            this.gridKit.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewKit});
            // 
            // gridViewKit
            // 
            this.gridViewKit.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colParItemNo,
            this.colEstValue,
            this.colUnrealizedQty,
            this.colQtyInStock,
            this.colQuantity,
            this.colUnit,
            this.colTotalCost,
            this.colAssetAccount});
            this.gridViewKit.GridControl = this.gridKit;
            this.gridViewKit.Name = "dnz";
            this.gridViewKit.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
            this.gridViewKit.OptionsFilter.AllowFilterEditor = false;
            this.gridViewKit.OptionsNavigation.EnterMoveNextColumn = true;
            this.gridViewKit.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridViewKit.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridViewKit.OptionsView.RowAutoHeight = true;
            this.gridViewKit.OptionsView.ShowGroupPanel = false;
            // 
            // colParItemNo
            // 
            this.colParItemNo.Caption = "Item Code";
            this.colParItemNo.ColumnEdit = this.repItemLookup;
            this.colParItemNo.FieldName = "ParItemNo";
            this.colParItemNo.Name = "Item Code";
            this.colParItemNo.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colParItemNo.OptionsFilter.AllowFilter = false;
            this.colParItemNo.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
            this.colParItemNo.Visible = true;
            this.colParItemNo.VisibleIndex = 0;
            this.colParItemNo.Width = 202;
            // 
            // repItemLookup
            // 
            this.repItemLookup.AutoHeight = false;
            this.repItemLookup.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.repItemLookup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repItemLookup.DataSource = this.dvKitLookup;
            this.repItemLookup.DisplayMember = "description";
            this.repItemLookup.Name = "dob";
            this.repItemLookup.NullText = "";
            this.repItemLookup.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.repItemLookup.ValueMember = "ITEMNO";
            this.repItemLookup.View = this.repItemLookupView;
            this.repItemLookup.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.Combo_Closeup);
            this.repItemLookup.EditValueChanged += new System.EventHandler(this.repItemLookup_EditValueChanged);
            this.repItemLookup.Leave += new System.EventHandler(this.repItemLookup_Leave);
            // 
            // repItemLookupView
            // 
            this.repItemLookupView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colLookupItemNo,
            this.colLookupDescription,
            this.colLookupCost});
            this.repItemLookupView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repItemLookupView.Name = "doc";
            this.repItemLookupView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repItemLookupView.OptionsView.ShowGroupPanel = false;
            // 
            // colLookupItemNo
            // 
            this.colLookupItemNo.Caption = "Item Code";
            this.colLookupItemNo.FieldName = "ITEMNO";
            this.colLookupItemNo.Name = "Item Code";
            this.colLookupItemNo.Visible = true;
            this.colLookupItemNo.VisibleIndex = 0;
            this.colLookupItemNo.Width = 177;
            // 
            // colLookupDescription
            // 
            this.colLookupDescription.Caption = "Description";
            this.colLookupDescription.FieldName = "description";
            this.colLookupDescription.Name = "Description";
            this.colLookupDescription.Visible = true;
            this.colLookupDescription.VisibleIndex = 1;
            this.colLookupDescription.Width = 374;
            // 
            // colLookupCost
            // 
            this.colLookupCost.Caption = "Cost";
            this.colLookupCost.DisplayFormat.FormatString = "n4";
            this.colLookupCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colLookupCost.FieldName = "costPrice";
            this.colLookupCost.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colLookupCost.Name = "Cost";
            this.colLookupCost.Visible = true;
            this.colLookupCost.VisibleIndex = 2;
            this.colLookupCost.Width = 116;
            // 
            // colEstValue
            // 
            this.colEstValue.Caption = "Est. Value";
            this.colEstValue.ColumnEdit = this.repEstValue;
            this.colEstValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colEstValue.FieldName = "EstValue";
            this.colEstValue.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colEstValue.Name = "Est. Value";
            this.colEstValue.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colEstValue.OptionsFilter.AllowFilter = false;
            this.colEstValue.Visible = true;
            this.colEstValue.VisibleIndex = 1;
            this.colEstValue.Width = 64;
            // 
            // repEstValue
            // 
            this.repEstValue.AutoHeight = false;
            this.repEstValue.Name = "doi";
            this.repEstValue.EditValueChanged += new System.EventHandler(this.repEstValue_EditValueChanged);
            // 
            // colUnrealizedQty
            // 
            this.colUnrealizedQty.Caption = "Unrealized Qty";
            this.colUnrealizedQty.DisplayFormat.FormatString = "n4";
            this.colUnrealizedQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colUnrealizedQty.FieldName = "unrealizedQty";
            this.colUnrealizedQty.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colUnrealizedQty.Name = "Unrealized Qty";
            this.colUnrealizedQty.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colUnrealizedQty.OptionsFilter.AllowFilter = false;
            this.colUnrealizedQty.Visible = true;
            this.colUnrealizedQty.VisibleIndex = 2;
            this.colUnrealizedQty.Width = 67;
            // 
            // colQtyInStock
            // 
            this.colQtyInStock.Caption = "Ave Cost Qty";
            this.colQtyInStock.DisplayFormat.FormatString = "n4";
            this.colQtyInStock.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colQtyInStock.FieldName = "qtyInStock";
            this.colQtyInStock.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colQtyInStock.Name = "Ave Cost Qty";
            this.colQtyInStock.OptionsColumn.AllowEdit = false;
            this.colQtyInStock.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colQtyInStock.OptionsFilter.AllowFilter = false;
            this.colQtyInStock.Visible = true;
            this.colQtyInStock.VisibleIndex = 3;
            this.colQtyInStock.Width = 74;
            // 
            // colQuantity
            // 
            this.colQuantity.Caption = "Kit Qty";
            this.colQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colQuantity.FieldName = "Quantity";
            this.colQuantity.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colQuantity.Name = "Kit Qty";
            this.colQuantity.Visible = true;
            this.colQuantity.VisibleIndex = 4;
            this.colQuantity.Width = 55;
            // 
            // colUnit
            // 
            this.colUnit.Caption = "Unit";
            this.colUnit.ColumnEdit = this.repUnit;
            this.colUnit.FieldName = "unit";
            this.colUnit.Name = "Unit";
            this.colUnit.OptionsColumn.AllowEdit = false;
            this.colUnit.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colUnit.OptionsFilter.AllowFilter = false;
            this.colUnit.Width = 80;
            // 
            // repUnit
            // 
            this.repUnit.AutoHeight = false;
            this.repUnit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repUnit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("description", "description")});
            this.repUnit.DisplayMember = "description";
            this.repUnit.Name = "dom";
            this.repUnit.NullText = "";
            this.repUnit.ShowHeader = false;
            this.repUnit.ValueMember = "ITEMNO";
            // 
            // colTotalCost
            // 
            this.colTotalCost.Caption = "Tot. Cost";
            this.colTotalCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalCost.FieldName = "totalCost";
            this.colTotalCost.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colTotalCost.Name = "Tot. Cost";
            this.colTotalCost.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colTotalCost.Visible = true;
            this.colTotalCost.VisibleIndex = 5;
            this.colTotalCost.Width = 55;
            // 
            // colAssetAccount
            // 
            this.colAssetAccount.Caption = "Asset Account";
            this.colAssetAccount.ColumnEdit = this.repAssetAccount;
            this.colAssetAccount.FieldName = "GLItemNumber";
            this.colAssetAccount.Name = "Asset Account";
            this.colAssetAccount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAssetAccount.Visible = true;
            this.colAssetAccount.VisibleIndex = 6;
            this.colAssetAccount.Width = 57;
            // 
            // repAssetAccount
            // 
            this.repAssetAccount.AutoHeight = false;
            this.repAssetAccount.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repAssetAccount.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ITEMNO", "ITEMNO"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("description", 100, "description")});
            this.repAssetAccount.DisplayMember = "description";
            this.repAssetAccount.Name = "doq";
            this.repAssetAccount.NullText = "";
            this.repAssetAccount.ValueMember = "ITEMNO";
            // 
            // repTextEdit
            // 
            this.repTextEdit.AutoHeight = false;
            this.repTextEdit.Name = "dog";
            // 
            // tabHistory
            // 
            this.tabHistory.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabHistory.Controls.Add(this.splitContainerControl1);
            this.tabHistory.Location = new System.Drawing.Point(4, 25);
            this.tabHistory.Name = "History";
            this.tabHistory.Size = new System.Drawing.Size(686, 421);
            this.tabHistory.TabIndex = 1;
            this.tabHistory.Text = "History";
            this.tabHistory.Paint += new System.Windows.Forms.PaintEventHandler(this.Tab_Paint);
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.splitContainerControl1.Appearance.Options.UseBackColor = true;
            this.splitContainerControl1.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.dtpEndDate);
            this.splitContainerControl1.Panel1.Controls.Add(this.lblEndDate);
            this.splitContainerControl1.Panel1.Controls.Add(this.btnShowHistory);
            this.splitContainerControl1.Panel1.Controls.Add(this.lblStartDate);
            this.splitContainerControl1.Panel1.Controls.Add(this.dtpStartDate);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.gridHistory);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(686, 421);
            this.splitContainerControl1.SplitterPosition = 44;
            this.splitContainerControl1.TabIndex = 22;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.Location = new System.Drawing.Point(385, 10);
            this.dtpEndDate.Name = "dnb";
            this.dtpEndDate.Size = new System.Drawing.Size(168, 26);
            this.dtpEndDate.TabIndex = 12;
            // 
            // lblEndDate
            // 
            this.lblEndDate.BackColor = System.Drawing.Color.Transparent;
            this.lblEndDate.Location = new System.Drawing.Point(297, 10);
            this.lblEndDate.Name = "End Date";
            this.lblEndDate.Size = new System.Drawing.Size(84, 20);
            this.lblEndDate.TabIndex = 10;
            this.lblEndDate.Text = "End Date";
            this.lblEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnShowHistory
            // 
            this.btnShowHistory.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnShowHistory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShowHistory.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnShowHistory.Image = ((System.Drawing.Image)(resources.GetObject("dnl.Image")));
            this.btnShowHistory.Location = new System.Drawing.Point(559, 9);
            this.btnShowHistory.MaximumSize = new System.Drawing.Size(29, 24);
            this.btnShowHistory.Name = "dnl";
            this.btnShowHistory.Size = new System.Drawing.Size(29, 24);
            this.btnShowHistory.TabIndex = 20;
            this.btnShowHistory.UseVisualStyleBackColor = false;
            this.btnShowHistory.Click += new System.EventHandler(this.btnShowHistory_Click);
            // 
            // lblStartDate
            // 
            this.lblStartDate.BackColor = System.Drawing.Color.Transparent;
            this.lblStartDate.Location = new System.Drawing.Point(37, 10);
            this.lblStartDate.Name = "Start Date";
            this.lblStartDate.Size = new System.Drawing.Size(84, 20);
            this.lblStartDate.TabIndex = 11;
            this.lblStartDate.Text = "Start Date";
            this.lblStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.Location = new System.Drawing.Point(125, 10);
            this.dtpStartDate.Name = "dna";
            this.dtpStartDate.Size = new System.Drawing.Size(168, 26);
            this.dtpStartDate.TabIndex = 13;
            // 
            // gridHistory
            // 
            this.gridHistory.DataSource = this.dvInventoryKitLog;
            this.gridHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridHistory.Location = new System.Drawing.Point(0, 0);
            this.gridHistory.MainView = this.gridViewHistory;
            this.gridHistory.Name = "dnm";
            this.gridHistory.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repInventory,
            this.repDeleted,
            this.repEncoder});
            this.gridHistory.Size = new System.Drawing.Size(686, 371);
            this.gridHistory.TabIndex = 21;
            this.gridHistory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewHistory});
            // 
            // dvInventoryKitLog
            // 
            this.dvInventoryKitLog.AllowNew = false;
            this.dvInventoryKitLog.Table = this.dsInventory1.InventoryKitLog;
            // 
            // gridViewHistory
            // 
            this.gridViewHistory.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colHistItemNo,
            this.colDeleted,
            this.colInvoiceNumber,
            this.colHistKitValue,
            this.colTransactionDate,
            this.colTimestamp,
            this.colInventory,
            this.colEncoder});
            this.gridViewHistory.GridControl = this.gridHistory;
            this.gridViewHistory.Name = "dnn";
            this.gridViewHistory.OptionsBehavior.Editable = false;
            this.gridViewHistory.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridViewitems_PopupMenuShowing);
            // 
            // colHistItemNo
            // 
            this.colHistItemNo.Caption = "Reference #";
            this.colHistItemNo.FieldName = "ITEMNO";
            this.colHistItemNo.Name = "Reference #";
            this.colHistItemNo.Visible = true;
            this.colHistItemNo.VisibleIndex = 0;
            this.colHistItemNo.Width = 78;
            // 
            // colDeleted
            // 
            this.colDeleted.Caption = "Inactive";
            this.colDeleted.ColumnEdit = this.repDeleted;
            this.colDeleted.FieldName = "deleted";
            this.colDeleted.Name = "Inactive";
            this.colDeleted.Visible = true;
            this.colDeleted.VisibleIndex = 1;
            this.colDeleted.Width = 50;
            // 
            // repDeleted
            // 
            this.repDeleted.AutoHeight = false;
            this.repDeleted.Name = "dor";
            this.repDeleted.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            // 
            // colInvoiceNumber
            // 
            this.colInvoiceNumber.Caption = "Reference No";
            this.colInvoiceNumber.FieldName = "invoiceNumber";
            this.colInvoiceNumber.Name = "Reference No";
            this.colInvoiceNumber.Visible = true;
            this.colInvoiceNumber.VisibleIndex = 2;
            this.colInvoiceNumber.Width = 82;
            // 
            // colHistKitValue
            // 
            this.colHistKitValue.Caption = "Total Amount";
            this.colHistKitValue.DisplayFormat.FormatString = "n2";
            this.colHistKitValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colHistKitValue.FieldName = "KitValue";
            this.colHistKitValue.Name = "Total Amount";
            this.colHistKitValue.Visible = true;
            this.colHistKitValue.VisibleIndex = 3;
            this.colHistKitValue.Width = 82;
            // 
            // colTransactionDate
            // 
            this.colTransactionDate.Caption = "Transaction Date";
            this.colTransactionDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTransactionDate.FieldName = "EstValue";
            this.colTransactionDate.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colTransactionDate.Name = "Transaction Date";
            this.colTransactionDate.Visible = true;
            this.colTransactionDate.VisibleIndex = 4;
            this.colTransactionDate.Width = 82;
            // 
            // colTimestamp
            // 
            this.colTimestamp.Caption = "Timestamp";
            this.colTimestamp.DisplayFormat.FormatString = "n4";
            this.colTimestamp.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTimestamp.FieldName = "qtyInStock";
            this.colTimestamp.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colTimestamp.Name = "Timestamp";
            this.colTimestamp.Visible = true;
            this.colTimestamp.VisibleIndex = 5;
            this.colTimestamp.Width = 82;
            // 
            // colInventory
            // 
            this.colInventory.Caption = "Inventory";
            this.colInventory.ColumnEdit = this.repInventory;
            this.colInventory.FieldName = "GLItemNumber";
            this.colInventory.Name = "Inventory";
            this.colInventory.Visible = true;
            this.colInventory.VisibleIndex = 6;
            this.colInventory.Width = 82;
            // 
            // repInventory
            // 
            this.repInventory.AutoHeight = false;
            this.repInventory.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repInventory.DisplayMember = "description";
            this.repInventory.Name = "dnw";
            this.repInventory.NullText = "";
            this.repInventory.ValueMember = "ITEMNO";
            // 
            // colEncoder
            // 
            this.colEncoder.Caption = "Encoder";
            this.colEncoder.ColumnEdit = this.repEncoder;
            this.colEncoder.FieldName = "username";
            this.colEncoder.Name = "Encoder";
            this.colEncoder.Visible = true;
            this.colEncoder.VisibleIndex = 7;
            this.colEncoder.Width = 93;
            // 
            // repEncoder
            // 
            this.repEncoder.AutoHeight = false;
            this.repEncoder.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repEncoder.DisplayMember = "description";
            this.repEncoder.Name = "dov";
            this.repEncoder.NullText = "";
            this.repEncoder.ValueMember = "ITEMNO";
            // 
            // dvKitItems
            // 
            this.dvKitItems.AllowDelete = false;
            this.dvKitItems.AllowEdit = false;
            this.dvKitItems.AllowNew = false;
            this.dvKitItems.RowFilter = "isKit=True";
            this.dvKitItems.Sort = "ITEMNO";
            this.dvKitItems.Table = this.dsInventory1.Inventory;
            // 
            // dvSOReport
            // 
            this.dvSOReport.Table = this.dsInventory1.SOReport;
            // 
            // dvKitValueItems
            // 
            this.dvKitValueItems.RowFilter = "inKitValue<>0 Or parKitValue<>0";
            this.dvKitValueItems.Sort = "ITEMNO";
            this.dvKitValueItems.Table = this.dsInventory1.Inventory;
            // 
            // FrmInventoryKit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(694, 450);
            this.Controls.Add(this.tabControl1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.helpProvider1.SetHelpKeyword(this, "70_inventory/10_transaction/40_inventory_kit.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmInventoryKit";
            this.helpProvider1.SetShowHelp(this, true);
            this.Tag = "PelmeDexDm.chm::/70_inventory/10_transaction/40_inventory_kit.htm";
            this.Text = "Inventory Kit";
            this.Activated += new System.EventHandler(this.FrmInventoryKit_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmICTran_Closing);
            this.Load += new System.EventHandler(this.FrmInventoryKit_Load);
            this.Shown += new System.EventHandler(this.FrmInventoryKit_Shown);
            this.ResizeEnd += new System.EventHandler(this.FrmInventoryKit_ResizeEnd);
            this.BackColorChanged += new System.EventHandler(this.FrmInventoryKit_BackColorChanged);
            this.Enter += new System.EventHandler(this.FrmInventoryKit_Enter);
            this.Move += new System.EventHandler(this.FrmInventoryKit_Move);
            ((System.ComponentModel.ISupportInitialize)(this.dka)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvInventoryKitItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventory1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvInventoryKit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvKitByDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvKitLookup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dmd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dme)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabKitItem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridKit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewKit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemLookup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemLookupView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repEstValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repAssetAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTextEdit)).EndInit();
            this.tabHistory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvInventoryKitLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDeleted)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repInventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repEncoder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvKitItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvSOReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvKitValueItems)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
