/*
 * Keeps per-item commission rates and one default commission scheme in an MDI form, reading and
 * writing them over the shared ODBC connection. On load it fills the Inventory, CommissionScheme
 * and InventoryCom tables of the typed dataset and prepares parameterized commands. The text
 * boxes, check boxes, combo and grid are bound to views over those tables. The main form sends
 * toolbar commands by changing this form's back color, and the handler then reads FrmMain.pToolBar
 * to move, add, save, restore or delete. Edit state lives in shared flags that key and mouse
 * handlers set and that cmdSave, cmdRestore and FrmCheckSave clear. The second tab edits the
 * scheme, checks the order of its amounts, and tries it on a sample amount.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using LorveNia;

namespace LorveNia
{
	public class FrmInventoryCom : MDIForm
	{
		#region Class Members
		/// <summary>
		/// Row view reused for the current row by the insert, update and scheme update methods;
		/// cmbInventory1_TextFound also writes the accepted code through it.
		/// </summary>
		private DataRowView drvInventory;
		/// <summary>
		/// Popup that hosts pdgAc, the lookup grid over dvInventory, shown under the code combo by
		/// btnFilter.
		/// </summary>
		private Popup popCode;
		/// <summary>
		/// Reader shared by the save methods; each one closes it before running the next command on
		/// the connection.
		/// </summary>
		private OdbcDataReader myOdbcDataReader;
		private DialogResult dialogR;
		/// <summary>
		/// Designed client size, taken in the constructor and passed to the size save and restore
		/// helpers.
		/// </summary>
		private int liDefaultHeight, liDefaultWidth;
		/// <summary>
		/// lbNewRecord is true during an add, lbEditData during an edit, and lbSaveEditData while a
		/// save is pending. lbBackColorChanged pairs the back color events, and bNotExitingCode
		/// becomes true once a code is accepted for a new row.
		/// </summary>
		private bool lbEditData, lbNewRecord, lbBackColorChanged, lbSaveEditData, bNotExitingCode;
		/// <summary>
		/// lbDataChanged marks an unsaved change for FrmCheckSave. bCheckBox and bComboMouseDown
		/// mark that a user key or mouse action came before a change, so binding updates do not
		/// start an edit.
		/// </summary>
		private bool lbDataChanged, bCheckBox, bComboMouseDown;
		/// <summary>
		/// Copied from FrmMain.piFormNo at load.
		/// </summary>
		private int liFormNo;
		/// <summary>
		/// Code accepted for the row being added; empty means none has been accepted yet.
		/// </summary>
		private string sCode;
		/// <summary>
		/// Browse-state toolbar, applied again after a save, restore or delete on the first tab.
		/// </summary>
		private LorveNiaEnum.RefreshToolbarText enumRecord;
		/// <summary>
		/// Back color captured at load; the toolbar handler sets it back after each command.
		/// </summary>
		private System.Drawing.Color oColor;
		/// <summary>
		/// Check box background captured from chkOptTax at load and restored to every check box on
		/// Leave.
		/// </summary>
		private System.Drawing.Color cbColor;
		private dsCommon dbsCommon;
		/// <summary>
		/// View over InventoryCom. The code combo, the grid and the first-tab text boxes all bind
		/// to it, so its binding manager's position is the current item row.
		/// </summary>
		private System.Data.DataView dvInventoryDetail;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Label labelRemark;
		private System.Windows.Forms.TextBox txtRemark;
		private System.Windows.Forms.ComboBox cmbInventory;
		private System.Windows.Forms.Label labelCode;
		private System.Windows.Forms.TextBox txtInventory;
		private System.Windows.Forms.Button btnFilter;
		/// <summary>
		/// Read-only view of the loaded stock items; it feeds the popup grid and is searched to
		/// confirm that a typed code exists.
		/// </summary>
		private System.Data.DataView dvInventory;
		private System.Windows.Forms.HelpProvider hndInventoryMaster;
		private System.Windows.Forms.Label lblSalesUnitCom;
		private System.Windows.Forms.Label lblPurchaseUnitCom;
		private System.Windows.Forms.TextBox txtSalesUnitCom;
		private System.Windows.Forms.TextBox txtPurchaseUnitCom;
		private System.Windows.Forms.Button btnCalc;
		private System.Windows.Forms.CheckBox chkOptTax;
		private System.Windows.Forms.TabControl tabInventoryCom;
		private System.Windows.Forms.TabPage tpgInventoryCom;
		private System.Windows.Forms.TabPage tpgDefualtCommission;
		private System.Windows.Forms.ComboBox cmbOptTax;
		private System.Windows.Forms.Label lblOptTax;
		private System.Windows.Forms.CheckBox chkUseDefault;
		private System.Windows.Forms.CheckBox chkLimit;
		private System.Windows.Forms.Label labelFirst10;
		private System.Windows.Forms.Label labelNext50;
		private System.Windows.Forms.TextBox txtDefaultFixFirstMoney;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtDefaultFixFirstMoney1;
		private System.Windows.Forms.TextBox txtDefaultFixFirstMoney2;
		private System.Windows.Forms.TextBox txtDefaultFixFirstMoney3;
		private System.Windows.Forms.TextBox txtDefaultFixFirstMoney4;
		private System.Windows.Forms.TextBox txtDefaultFixFirstMoney5;
		private System.Windows.Forms.TextBox txtDefaultFixFirstMoney6;
		private System.Windows.Forms.TextBox txtDefaultFixFirstMoney7;
		private System.Windows.Forms.TextBox txtDefaultFixFirstMoney8;
		private System.Windows.Forms.TextBox txtDefaultFixFirstMoney9;
		private System.Windows.Forms.TextBox txtDefaultFixFirstRate;
		private System.Windows.Forms.Label lblNext50;
		private System.Windows.Forms.Label lblFirst10;
		/// <summary>
		/// View over CommissionScheme for the second tab; CalculateCommission reads only its first
		/// row.
		/// </summary>
		private System.Data.DataView dvCommissionScheme;
		private System.Windows.Forms.TextBox txtDefaultFixFirstRate1;
		private System.Windows.Forms.TextBox txtDefaultFixFirstRate2;
		private System.Windows.Forms.TextBox txtDefaultFixFirstRate3;
		private System.Windows.Forms.TextBox txtDefaultFixFirstRate4;
		private System.Windows.Forms.TextBox txtDefaultFixFirstRate5;
		private System.Windows.Forms.TextBox txtDefaultFixFirstRate6;
		private System.Windows.Forms.TextBox txtDefaultFixFirstRate7;
		private System.Windows.Forms.TextBox txtDefaultFixFirstRate8;
		private System.Windows.Forms.TextBox txtDefaultFixFirstRate9;
		/// <summary>
		/// Bound to the scheme's SalesUnitCom column, which serves as the lower limit.
		/// </summary>
		private System.Windows.Forms.TextBox txtLowerLimit;
		/// <summary>
		/// Bound to the scheme's PurchaseUnitCom column, which serves as the upper limit.
		/// </summary>
		private System.Windows.Forms.TextBox txtUpperLimit;
		private dsInventory dbsInventory;
		private System.Windows.Forms.GroupBox grpLimit;
		private System.Windows.Forms.CheckBox chkServices;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.TextBox txtTryAmount;
		private System.Windows.Forms.TextBox txtTryCommission;
		private System.Windows.Forms.Button btnTry;
		private System.Windows.Forms.Label lblTryAmount;
		private System.Windows.Forms.Label lblTryCommission;
		private DevExpress.XtraGrid.GridControl dgInventory;
		private DevExpress.XtraGrid.Views.Grid.GridView gvInventoryCom;
		private DevExpress.XtraGrid.Columns.GridColumn colItem_id;
		private DevExpress.XtraGrid.Columns.GridColumn colExtraInfo;
		private DevExpress.XtraGrid.Columns.GridColumn colUnitCom;
		private DevExpress.XtraGrid.Columns.GridColumn colSalesUnitCom;
		private DevExpress.XtraGrid.Columns.GridColumn colPurchaseUnitCom;
		private AccPanel pnlInventoryCom;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// General select command whose CommandText is replaced before each use: loading, the
		/// timestamp checks and the scheme check.
		/// </summary>
		private OdbcCommand cmdSelect = new OdbcCommand();
		/// <summary>
		/// Reads back the uuid of a freshly inserted row.
		/// </summary>
		private OdbcCommand cmdQueryTimeStamp = new OdbcCommand();
		/// <summary>
		/// Reads all of InventoryCom; its text is set in LoadCmdText, and it is reused to reload
		/// after GenerateInventoryCom.
		/// </summary>
		private OdbcCommand cmdSelectCom = new OdbcCommand();
		/// <summary>
		/// Values are set by parameter name, but the ODBC provider binds parameters by position, so
		/// the order they are added in LoadCmdText is the order that is sent.
		/// </summary>
		private OdbcCommand cmdInsert = new OdbcCommand();
		private OdbcCommand cmdUpdate = new OdbcCommand();
		private OdbcCommand cmdDelete = new OdbcCommand();
		private OdbcCommand cmdUpdateScheme = new OdbcCommand();
		/// <summary>
		/// Grid shown in popCode; its table style and columns are mapped at load.
		/// </summary>
		private PopupDataGridAC pdgAc = new PopupDataGridAC();
		/// <summary>
		/// True while the first tab is selected; cmdSave uses it to choose between the item row and
		/// the scheme row.
		/// </summary>
		private bool lbInventoryTab = true;
		/// <summary>
		/// MiscTable entries for cmbOptTax, filled once at load; their keys are the ItemCode values
		/// the combo binds to.
		/// </summary>
		private ArrayList arrayDefaultCommission = new ArrayList();
		/// <summary>
		/// Helper for messages, toolbar colors, tab painting and saved form and grid sizes.
		/// </summary>
		private GeneralPurpose generalPurpose = new GeneralPurpose();
		#endregion

		#region Constructor & Destructor
		/// <summary>
		/// Builds the controls, then wires the handlers the designer does not: the PositionChanged
		/// event of the detail view's binding manager, and key and double-click handlers on the
		/// popup grid's two column text boxes.
		/// </summary>
		public FrmInventoryCom()
		{
			InitializeComponent();

			hndInventoryMaster.HelpNamespace = FrmMain.pszHelpFile;
			popCode = new Popup(pdgAc); popCode.Resizable = true;

			LoadLabel();
			this.BackColor = FrmMain.pcSkillColor;
			// The size is read here, after the designer has set it, so the helpers always get the
			// designed size as their base.
			liDefaultWidth = this.Width;
			liDefaultHeight = this.Height;

			// The form's BindingContext gives the same manager that the bound controls use, so any
			// move from the grid, combo or toolbar reformats the rates through RefreshData.
			this.BindingContext[dvInventoryDetail].PositionChanged += new EventHandler(this.dvInventoryDetail_PositionChanged);
			pdgAc.colCode.TextBox.KeyDown += new KeyEventHandler(this.pdgAc_KeyDown);
			pdgAc.colDesc.TextBox.KeyDown += new KeyEventHandler(this.pdgAc_KeyDown);
			pdgAc.colCode.TextBox.DoubleClick += new EventHandler(this.pdgAc_DoubleClick);
			pdgAc.colDesc.TextBox.DoubleClick += new EventHandler(this.pdgAc_DoubleClick);

		}

		/// <summary>
		/// Disposes the designer's component container only when called with disposing true, then
		/// lets the base form release the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{ if (components != null) { components.Dispose(); } }
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Builds the layout and bindings. The first tab binds to InventoryCom columns through
		/// dvInventoryDetail, and the second binds to CommissionScheme columns through
		/// dvCommissionScheme. Both the Activated and the Enter events route to
		/// FrmInventoryCom_Activated.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInventoryCom));
			this.dbsCommon = new LorveNia.dsCommon();
			this.dvInventoryDetail = new System.Data.DataView();
			this.dbsInventory = new LorveNia.dsInventory();
			this.chkOptTax = new System.Windows.Forms.CheckBox();
			this.btnCalc = new System.Windows.Forms.Button();
			this.txtPurchaseUnitCom = new System.Windows.Forms.TextBox();
			this.txtSalesUnitCom = new System.Windows.Forms.TextBox();
			this.lblPurchaseUnitCom = new System.Windows.Forms.Label();
			this.lblSalesUnitCom = new System.Windows.Forms.Label();
			this.btnFilter = new System.Windows.Forms.Button();
			this.txtInventory = new System.Windows.Forms.TextBox();
			this.labelCode = new System.Windows.Forms.Label();
			this.labelName = new System.Windows.Forms.Label();
			this.labelRemark = new System.Windows.Forms.Label();
			this.txtRemark = new System.Windows.Forms.TextBox();
			this.cmbInventory = new System.Windows.Forms.ComboBox();
			this.dvInventory = new System.Data.DataView();
			this.hndInventoryMaster = new System.Windows.Forms.HelpProvider();
			this.tabInventoryCom = new System.Windows.Forms.TabControl();
			this.tpgInventoryCom = new System.Windows.Forms.TabPage();
			this.pnlInventoryCom = new AccPanel();
			this.dgInventory = new DevExpress.XtraGrid.GridControl();
			this.gvInventoryCom = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colItem_id = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colExtraInfo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colUnitCom = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSalesUnitCom = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colPurchaseUnitCom = new DevExpress.XtraGrid.Columns.GridColumn();
			this.tpgDefualtCommission = new System.Windows.Forms.TabPage();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.lblTryCommission = new System.Windows.Forms.Label();
			this.lblTryAmount = new System.Windows.Forms.Label();
			this.btnTry = new System.Windows.Forms.Button();
			this.txtTryCommission = new System.Windows.Forms.TextBox();
			this.txtTryAmount = new System.Windows.Forms.TextBox();
			this.grpLimit = new System.Windows.Forms.GroupBox();
			this.chkServices = new System.Windows.Forms.CheckBox();
			this.dvCommissionScheme = new System.Data.DataView();
			this.chkLimit = new System.Windows.Forms.CheckBox();
			this.txtUpperLimit = new System.Windows.Forms.TextBox();
			this.lblNext50 = new System.Windows.Forms.Label();
			this.lblFirst10 = new System.Windows.Forms.Label();
			this.txtLowerLimit = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtDefaultFixFirstRate9 = new System.Windows.Forms.TextBox();
			this.txtDefaultFixFirstRate8 = new System.Windows.Forms.TextBox();
			this.txtDefaultFixFirstRate7 = new System.Windows.Forms.TextBox();
			this.txtDefaultFixFirstRate6 = new System.Windows.Forms.TextBox();
			this.txtDefaultFixFirstRate5 = new System.Windows.Forms.TextBox();
			this.txtDefaultFixFirstRate4 = new System.Windows.Forms.TextBox();
			this.txtDefaultFixFirstRate3 = new System.Windows.Forms.TextBox();
			this.txtDefaultFixFirstRate2 = new System.Windows.Forms.TextBox();
			this.txtDefaultFixFirstRate1 = new System.Windows.Forms.TextBox();
			this.txtDefaultFixFirstRate = new System.Windows.Forms.TextBox();
			this.txtDefaultFixFirstMoney9 = new System.Windows.Forms.TextBox();
			this.txtDefaultFixFirstMoney8 = new System.Windows.Forms.TextBox();
			this.txtDefaultFixFirstMoney7 = new System.Windows.Forms.TextBox();
			this.txtDefaultFixFirstMoney6 = new System.Windows.Forms.TextBox();
			this.txtDefaultFixFirstMoney5 = new System.Windows.Forms.TextBox();
			this.txtDefaultFixFirstMoney4 = new System.Windows.Forms.TextBox();
			this.txtDefaultFixFirstMoney3 = new System.Windows.Forms.TextBox();
			this.txtDefaultFixFirstMoney2 = new System.Windows.Forms.TextBox();
			this.txtDefaultFixFirstMoney1 = new System.Windows.Forms.TextBox();
			this.labelFirst10 = new System.Windows.Forms.Label();
			this.labelNext50 = new System.Windows.Forms.Label();
			this.txtDefaultFixFirstMoney = new System.Windows.Forms.TextBox();
			this.chkUseDefault = new System.Windows.Forms.CheckBox();
			this.lblOptTax = new System.Windows.Forms.Label();
			this.cmbOptTax = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.dbsCommon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvInventoryDetail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dbsInventory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvInventory)).BeginInit();
			this.tabInventoryCom.SuspendLayout();
			this.tpgInventoryCom.SuspendLayout();
			this.pnlInventoryCom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgInventory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvInventoryCom)).BeginInit();
			this.tpgDefualtCommission.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.grpLimit.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dvCommissionScheme)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// dbsCommon
			// 
			this.dbsCommon.DataSetName = "dsCommon";
			this.dbsCommon.Locale = new System.Globalization.CultureInfo("en-US");
			this.dbsCommon.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// dvInventoryDetail
			// 
			this.dvInventoryDetail.Table = this.dbsInventory.InventoryCom;
			// 
			// dbsInventory
			// 
			this.dbsInventory.DataSetName = "dsInventory";
			this.dbsInventory.Locale = new System.Globalization.CultureInfo("en-US");
			this.dbsInventory.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// chkOptTax
			// 
			this.chkOptTax.BackColor = System.Drawing.Color.Transparent;
			this.chkOptTax.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dvInventoryDetail, "OptTax", true));
			this.chkOptTax.Location = new System.Drawing.Point(341, 81);
			this.chkOptTax.Name = "chkOptTax";
			this.chkOptTax.Size = new System.Drawing.Size(147, 23);
			this.chkOptTax.TabIndex = 3;
			this.chkOptTax.Text = "chkOptTax";
			this.chkOptTax.UseVisualStyleBackColor = false;
			this.chkOptTax.CheckedChanged += new System.EventHandler(this.chkBox_CheckStateChanged);
			this.chkOptTax.Enter += new System.EventHandler(this.chkBox_Enter);
			this.chkOptTax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chkBox_KeyPress);
			this.chkOptTax.Leave += new System.EventHandler(this.chkBox_Leave);
			this.chkOptTax.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkBox_MouseDown);
			// 
			// btnCalc
			// 
			this.btnCalc.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.btnCalc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCalc.Location = new System.Drawing.Point(400, 12);
			this.btnCalc.Name = "btnCalc";
			this.btnCalc.Size = new System.Drawing.Size(80, 24);
			this.btnCalc.TabIndex = 27;
			this.btnCalc.TabStop = false;
			this.btnCalc.Text = "btnCalc";
			this.btnCalc.UseVisualStyleBackColor = false;
			this.btnCalc.Click += new System.EventHandler(this.btnCalc_Click);
			// 
			// txtPurchaseUnitCom
			// 
			this.txtPurchaseUnitCom.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvInventoryDetail, "PurchaseUnitCom", true));
			this.txtPurchaseUnitCom.Location = new System.Drawing.Point(201, 145);
			this.txtPurchaseUnitCom.Name = "txtPurchaseUnitCom";
			this.txtPurchaseUnitCom.Size = new System.Drawing.Size(118, 26);
			this.txtPurchaseUnitCom.TabIndex = 5;
			this.txtPurchaseUnitCom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPurchaseUnitCom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Text_KeyDown);
			this.txtPurchaseUnitCom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Text_KeyPress);
			// 
			// txtSalesUnitCom
			// 
			this.txtSalesUnitCom.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvInventoryDetail, "SalesUnitCom", true));
			this.txtSalesUnitCom.Location = new System.Drawing.Point(201, 113);
			this.txtSalesUnitCom.Name = "txtSalesUnitCom";
			this.txtSalesUnitCom.Size = new System.Drawing.Size(118, 26);
			this.txtSalesUnitCom.TabIndex = 4;
			this.txtSalesUnitCom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtSalesUnitCom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Text_KeyDown);
			this.txtSalesUnitCom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Text_KeyPress);
			// 
			// lblPurchaseUnitCom
			// 
			this.lblPurchaseUnitCom.BackColor = System.Drawing.Color.Transparent;
			this.lblPurchaseUnitCom.Location = new System.Drawing.Point(14, 145);
			this.lblPurchaseUnitCom.Name = "lblPurchaseUnitCom";
			this.lblPurchaseUnitCom.Size = new System.Drawing.Size(181, 30);
			this.lblPurchaseUnitCom.TabIndex = 20;
			this.lblPurchaseUnitCom.Text = "lblPurchaseUnitCom";
			this.lblPurchaseUnitCom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblSalesUnitCom
			// 
			this.lblSalesUnitCom.BackColor = System.Drawing.Color.Transparent;
			this.lblSalesUnitCom.Location = new System.Drawing.Point(14, 111);
			this.lblSalesUnitCom.Name = "lblSalesUnitCom";
			this.lblSalesUnitCom.Size = new System.Drawing.Size(181, 30);
			this.lblSalesUnitCom.TabIndex = 19;
			this.lblSalesUnitCom.Text = "lblSalesUnitCom";
			this.lblSalesUnitCom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnFilter
			// 
			this.btnFilter.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.btnFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnFilter.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.btnFilter.Image = ((System.Drawing.Image)(resources.GetObject("btnFilter.Image")));
			this.btnFilter.Location = new System.Drawing.Point(350, 12);
			this.btnFilter.Name = "btnFilter";
			this.btnFilter.Size = new System.Drawing.Size(27, 24);
			this.btnFilter.TabIndex = 18;
			this.btnFilter.TabStop = false;
			this.btnFilter.UseVisualStyleBackColor = false;
			this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
			// 
			// txtInventory
			// 
			this.txtInventory.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvInventoryDetail, "UnitCom", true));
			this.txtInventory.Location = new System.Drawing.Point(201, 79);
			this.txtInventory.Name = "txtInventory";
			this.txtInventory.Size = new System.Drawing.Size(118, 26);
			this.txtInventory.TabIndex = 2;
			this.txtInventory.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtInventory.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Text_KeyDown);
			this.txtInventory.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Text_KeyPress);
			// 
			// labelCode
			// 
			this.labelCode.BackColor = System.Drawing.Color.Transparent;
			this.labelCode.Location = new System.Drawing.Point(14, 74);
			this.labelCode.Name = "labelCode";
			this.labelCode.Size = new System.Drawing.Size(181, 30);
			this.labelCode.TabIndex = 7;
			this.labelCode.Text = "labelCode";
			this.labelCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelName
			// 
			this.labelName.BackColor = System.Drawing.Color.Transparent;
			this.labelName.Location = new System.Drawing.Point(14, 41);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(181, 30);
			this.labelName.TabIndex = 6;
			this.labelName.Text = "labelName";
			this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelRemark
			// 
			this.labelRemark.BackColor = System.Drawing.Color.Transparent;
			this.labelRemark.Location = new System.Drawing.Point(14, 10);
			this.labelRemark.Name = "labelRemark";
			this.labelRemark.Size = new System.Drawing.Size(181, 20);
			this.labelRemark.TabIndex = 5;
			this.labelRemark.Text = "labelRemark";
			this.labelRemark.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtRemark
			// 
			this.txtRemark.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvInventoryDetail, "ExtraInfo", true));
			this.txtRemark.Location = new System.Drawing.Point(201, 46);
			this.txtRemark.Name = "txtRemark";
			this.txtRemark.ReadOnly = true;
			this.txtRemark.Size = new System.Drawing.Size(279, 26);
			this.txtRemark.TabIndex = 1;
			this.txtRemark.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Text_KeyDown);
			this.txtRemark.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Text_KeyPress);
			// 
			// cmbInventory
			// 
			this.cmbInventory.DataSource = this.dvInventoryDetail;
			this.cmbInventory.DisplayMember = "Item_id";
			this.cmbInventory.ItemHeight = 18;
			this.cmbInventory.Location = new System.Drawing.Point(201, 12);
			this.cmbInventory.Name = "cmbInventory";
			this.cmbInventory.Size = new System.Drawing.Size(140, 26);
			this.cmbInventory.TabIndex = 0;
			this.cmbInventory.ValueMember = "Item_id";
			this.cmbInventory.SelectedIndexChanged += new System.EventHandler(this.cmbInventory_SelectedIndexChanged);
			this.cmbInventory.Click += new System.EventHandler(this.cmb_Click);
			this.cmbInventory.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_KeyDown);
			this.cmbInventory.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbInventory_KeyPress);
			this.cmbInventory.Validating += new System.ComponentModel.CancelEventHandler(this.cmbInventory_Validating);
			// 
			// dvInventory
			// 
			this.dvInventory.AllowDelete = false;
			this.dvInventory.AllowEdit = false;
			this.dvInventory.AllowNew = false;
			this.dvInventory.Table = this.dbsInventory.Inventory;
			// 
			// tabInventoryCom
			// 
			this.tabInventoryCom.Controls.Add(this.tpgInventoryCom);
			this.tabInventoryCom.Controls.Add(this.tpgDefualtCommission);
			this.tabInventoryCom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabInventoryCom.Location = new System.Drawing.Point(0, 0);
			this.tabInventoryCom.Name = "tabInventoryCom";
			this.tabInventoryCom.SelectedIndex = 0;
			this.tabInventoryCom.Size = new System.Drawing.Size(575, 437);
			this.tabInventoryCom.TabIndex = 6;
			this.tabInventoryCom.SelectedIndexChanged += new System.EventHandler(this.tabInventoryCom_SelectedIndexChanged);
			// 
			// tpgInventoryCom
			// 
			this.tpgInventoryCom.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.tpgInventoryCom.Controls.Add(this.pnlInventoryCom);
			this.tpgInventoryCom.Controls.Add(this.dgInventory);
			this.tpgInventoryCom.Location = new System.Drawing.Point(4, 27);
			this.tpgInventoryCom.Name = "tpgInventoryCom";
			this.tpgInventoryCom.Size = new System.Drawing.Size(567, 406);
			this.tpgInventoryCom.TabIndex = 0;
			this.tpgInventoryCom.Text = "tpgInventoryCom";
			this.tpgInventoryCom.Paint += new System.Windows.Forms.PaintEventHandler(this.Tab_Paint);
			// 
			// pnlInventoryCom
			// 
			this.pnlInventoryCom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlInventoryCom.Controls.Add(this.chkOptTax);
			this.pnlInventoryCom.Controls.Add(this.labelRemark);
			this.pnlInventoryCom.Controls.Add(this.btnCalc);
			this.pnlInventoryCom.Controls.Add(this.cmbInventory);
			this.pnlInventoryCom.Controls.Add(this.txtPurchaseUnitCom);
			this.pnlInventoryCom.Controls.Add(this.txtRemark);
			this.pnlInventoryCom.Controls.Add(this.txtSalesUnitCom);
			this.pnlInventoryCom.Controls.Add(this.labelName);
			this.pnlInventoryCom.Controls.Add(this.lblPurchaseUnitCom);
			this.pnlInventoryCom.Controls.Add(this.labelCode);
			this.pnlInventoryCom.Controls.Add(this.lblSalesUnitCom);
			this.pnlInventoryCom.Controls.Add(this.txtInventory);
			this.pnlInventoryCom.Controls.Add(this.btnFilter);
			this.pnlInventoryCom.Location = new System.Drawing.Point(28, 14);
			this.pnlInventoryCom.Name = "pnlInventoryCom";
			this.pnlInventoryCom.Size = new System.Drawing.Size(513, 186);
			this.pnlInventoryCom.TabIndex = 6;
			// 
			// dgInventory
			// 
			this.dgInventory.DataSource = this.dvInventoryDetail;
			this.dgInventory.Location = new System.Drawing.Point(28, 206);
			this.dgInventory.LookAndFeel.SkinName = "Office 2010 Blue";
			this.dgInventory.MainView = this.gvInventoryCom;
			this.dgInventory.Name = "dgInventory";
			this.dgInventory.Size = new System.Drawing.Size(513, 181);
			this.dgInventory.TabIndex = 5;
			this.dgInventory.TabStop = false;
			this.dgInventory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvInventoryCom});
			// 
			// gvInventoryCom
			// 
			this.gvInventoryCom.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colItem_id,
            this.colExtraInfo,
            this.colUnitCom,
            this.colSalesUnitCom,
            this.colPurchaseUnitCom});
			this.gvInventoryCom.GridControl = this.dgInventory;
			this.gvInventoryCom.Name = "gvInventoryCom";
			this.gvInventoryCom.OptionsView.ShowGroupPanel = false;
			// 
			// colItem_id
			// 
			this.colItem_id.Caption = "colItem_id";
			this.colItem_id.FieldName = "Item_id";
			this.colItem_id.Name = "colItem_id";
			this.colItem_id.Visible = true;
			this.colItem_id.VisibleIndex = 0;
			this.colItem_id.Width = 80;
			// 
			// colExtraInfo
			// 
			this.colExtraInfo.Caption = "colExtraInfo";
			this.colExtraInfo.FieldName = "ExtraInfo";
			this.colExtraInfo.Name = "colExtraInfo";
			this.colExtraInfo.Visible = true;
			this.colExtraInfo.VisibleIndex = 1;
			this.colExtraInfo.Width = 200;
			// 
			// colUnitCom
			// 
			this.colUnitCom.Caption = "colUnitCom";
			this.colUnitCom.DisplayFormat.FormatString = "0.00";
			this.colUnitCom.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colUnitCom.FieldName = "UnitCom";
			this.colUnitCom.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colUnitCom.Name = "colUnitCom";
			this.colUnitCom.Visible = true;
			this.colUnitCom.VisibleIndex = 2;
			this.colUnitCom.Width = 59;
			// 
			// colSalesUnitCom
			// 
			this.colSalesUnitCom.Caption = "colSalesUnitCom";
			this.colSalesUnitCom.DisplayFormat.FormatString = "0.00";
			this.colSalesUnitCom.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colSalesUnitCom.FieldName = "SalesUnitCom";
			this.colSalesUnitCom.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colSalesUnitCom.Name = "colSalesUnitCom";
			this.colSalesUnitCom.Visible = true;
			this.colSalesUnitCom.VisibleIndex = 3;
			this.colSalesUnitCom.Width = 76;
			// 
			// colPurchaseUnitCom
			// 
			this.colPurchaseUnitCom.Caption = "colPurchaseUnitCom";
			this.colPurchaseUnitCom.DisplayFormat.FormatString = "0.00";
			this.colPurchaseUnitCom.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colPurchaseUnitCom.FieldName = "PurchaseUnitCom";
			this.colPurchaseUnitCom.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colPurchaseUnitCom.Name = "colPurchaseUnitCom";
			this.colPurchaseUnitCom.Visible = true;
			this.colPurchaseUnitCom.VisibleIndex = 4;
			this.colPurchaseUnitCom.Width = 77;
			// 
			// tpgDefualtCommission
			// 
			this.tpgDefualtCommission.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.tpgDefualtCommission.Controls.Add(this.groupBox4);
			this.tpgDefualtCommission.Controls.Add(this.grpLimit);
			this.tpgDefualtCommission.Controls.Add(this.groupBox1);
			this.tpgDefualtCommission.Controls.Add(this.chkUseDefault);
			this.tpgDefualtCommission.Controls.Add(this.lblOptTax);
			this.tpgDefualtCommission.Controls.Add(this.cmbOptTax);
			this.tpgDefualtCommission.Location = new System.Drawing.Point(4, 27);
			this.tpgDefualtCommission.Name = "tpgDefualtCommission";
			this.tpgDefualtCommission.Size = new System.Drawing.Size(567, 406);
			this.tpgDefualtCommission.TabIndex = 1;
			this.tpgDefualtCommission.Text = "tpgDefualtCommission";
			this.tpgDefualtCommission.Paint += new System.Windows.Forms.PaintEventHandler(this.Tab_Paint);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.lblTryCommission);
			this.groupBox4.Controls.Add(this.lblTryAmount);
			this.groupBox4.Controls.Add(this.btnTry);
			this.groupBox4.Controls.Add(this.txtTryCommission);
			this.groupBox4.Controls.Add(this.txtTryAmount);
			this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox4.Location = new System.Drawing.Point(296, 200);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(252, 186);
			this.groupBox4.TabIndex = 22;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "groupBox4";
			// 
			// lblTryCommission
			// 
			this.lblTryCommission.BackColor = System.Drawing.Color.Transparent;
			this.lblTryCommission.Location = new System.Drawing.Point(12, 70);
			this.lblTryCommission.Name = "lblTryCommission";
			this.lblTryCommission.Size = new System.Drawing.Size(100, 20);
			this.lblTryCommission.TabIndex = 5;
			this.lblTryCommission.Text = "lblTryCommission";
			this.lblTryCommission.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblTryAmount
			// 
			this.lblTryAmount.BackColor = System.Drawing.Color.Transparent;
			this.lblTryAmount.Location = new System.Drawing.Point(12, 34);
			this.lblTryAmount.Name = "lblTryAmount";
			this.lblTryAmount.Size = new System.Drawing.Size(100, 20);
			this.lblTryAmount.TabIndex = 4;
			this.lblTryAmount.Text = "lblTryAmount";
			this.lblTryAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnTry
			// 
			this.btnTry.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.btnTry.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnTry.Location = new System.Drawing.Point(116, 120);
			this.btnTry.Name = "btnTry";
			this.btnTry.Size = new System.Drawing.Size(108, 24);
			this.btnTry.TabIndex = 3;
			this.btnTry.Text = "btnTry";
			this.btnTry.UseVisualStyleBackColor = false;
			this.btnTry.Click += new System.EventHandler(this.btnTry_Click);
			// 
			// txtTryCommission
			// 
			this.txtTryCommission.Location = new System.Drawing.Point(116, 72);
			this.txtTryCommission.Name = "txtTryCommission";
			this.txtTryCommission.Size = new System.Drawing.Size(108, 26);
			this.txtTryCommission.TabIndex = 2;
			this.txtTryCommission.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtTryAmount
			// 
			this.txtTryAmount.Location = new System.Drawing.Point(116, 36);
			this.txtTryAmount.Name = "txtTryAmount";
			this.txtTryAmount.Size = new System.Drawing.Size(108, 26);
			this.txtTryAmount.TabIndex = 1;
			this.txtTryAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// grpLimit
			// 
			this.grpLimit.Controls.Add(this.chkServices);
			this.grpLimit.Controls.Add(this.chkLimit);
			this.grpLimit.Controls.Add(this.txtUpperLimit);
			this.grpLimit.Controls.Add(this.lblNext50);
			this.grpLimit.Controls.Add(this.lblFirst10);
			this.grpLimit.Controls.Add(this.txtLowerLimit);
			this.grpLimit.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpLimit.Location = new System.Drawing.Point(296, 44);
			this.grpLimit.Name = "grpLimit";
			this.grpLimit.Size = new System.Drawing.Size(252, 148);
			this.grpLimit.TabIndex = 21;
			this.grpLimit.TabStop = false;
			// 
			// chkServices
			// 
			this.chkServices.BackColor = System.Drawing.Color.Transparent;
			this.chkServices.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dvCommissionScheme, "Fixed", true));
			this.chkServices.Location = new System.Drawing.Point(16, 112);
			this.chkServices.Name = "chkServices";
			this.chkServices.Size = new System.Drawing.Size(224, 20);
			this.chkServices.TabIndex = 3;
			this.chkServices.Text = "chkServices";
			this.chkServices.UseVisualStyleBackColor = false;
			this.chkServices.CheckedChanged += new System.EventHandler(this.chkBox_CheckStateChanged);
			this.chkServices.Enter += new System.EventHandler(this.chkBox_Enter);
			this.chkServices.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chkBox_KeyPress);
			this.chkServices.Leave += new System.EventHandler(this.chkBox_Leave);
			this.chkServices.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkBox_MouseDown);
			// 
			// dvCommissionScheme
			// 
			this.dvCommissionScheme.AllowDelete = false;
			this.dvCommissionScheme.AllowNew = false;
			this.dvCommissionScheme.Table = this.dbsInventory.CommissionScheme;
			// 
			// chkLimit
			// 
			this.chkLimit.BackColor = System.Drawing.Color.Transparent;
			this.chkLimit.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dvCommissionScheme, "UseLimit", true));
			this.chkLimit.Location = new System.Drawing.Point(16, 84);
			this.chkLimit.Name = "chkLimit";
			this.chkLimit.Size = new System.Drawing.Size(224, 20);
			this.chkLimit.TabIndex = 2;
			this.chkLimit.Text = "chkLimit";
			this.chkLimit.UseVisualStyleBackColor = false;
			this.chkLimit.CheckedChanged += new System.EventHandler(this.chkBox_CheckStateChanged);
			this.chkLimit.Enter += new System.EventHandler(this.chkBox_Enter);
			this.chkLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chkBox_KeyPress);
			this.chkLimit.Leave += new System.EventHandler(this.chkBox_Leave);
			this.chkLimit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkBox_MouseDown);
			// 
			// txtUpperLimit
			// 
			this.txtUpperLimit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvCommissionScheme, "PurchaseUnitCom", true));
			this.txtUpperLimit.Location = new System.Drawing.Point(132, 52);
			this.txtUpperLimit.Name = "txtUpperLimit";
			this.txtUpperLimit.Size = new System.Drawing.Size(104, 26);
			this.txtUpperLimit.TabIndex = 1;
			this.txtUpperLimit.Text = "txtUpperLimit";
			this.txtUpperLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtUpperLimit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Text_KeyDown);
			this.txtUpperLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Text_KeyPress);
			// 
			// lblNext50
			// 
			this.lblNext50.BackColor = System.Drawing.Color.Transparent;
			this.lblNext50.Location = new System.Drawing.Point(8, 29);
			this.lblNext50.Name = "lblNext50";
			this.lblNext50.Size = new System.Drawing.Size(112, 20);
			this.lblNext50.TabIndex = 16;
			this.lblNext50.Text = "lblNext50";
			this.lblNext50.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// lblFirst10
			// 
			this.lblFirst10.BackColor = System.Drawing.Color.Transparent;
			this.lblFirst10.Location = new System.Drawing.Point(136, 29);
			this.lblFirst10.Name = "lblFirst10";
			this.lblFirst10.Size = new System.Drawing.Size(108, 20);
			this.lblFirst10.TabIndex = 17;
			this.lblFirst10.Text = "lblFirst10";
			this.lblFirst10.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// txtLowerLimit
			// 
			this.txtLowerLimit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvCommissionScheme, "SalesUnitCom", true));
			this.txtLowerLimit.Location = new System.Drawing.Point(16, 52);
			this.txtLowerLimit.Name = "txtLowerLimit";
			this.txtLowerLimit.Size = new System.Drawing.Size(108, 26);
			this.txtLowerLimit.TabIndex = 0;
			this.txtLowerLimit.Text = "txtLowerLimit";
			this.txtLowerLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtLowerLimit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Text_KeyDown);
			this.txtLowerLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Text_KeyPress);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtDefaultFixFirstRate9);
			this.groupBox1.Controls.Add(this.txtDefaultFixFirstRate8);
			this.groupBox1.Controls.Add(this.txtDefaultFixFirstRate7);
			this.groupBox1.Controls.Add(this.txtDefaultFixFirstRate6);
			this.groupBox1.Controls.Add(this.txtDefaultFixFirstRate5);
			this.groupBox1.Controls.Add(this.txtDefaultFixFirstRate4);
			this.groupBox1.Controls.Add(this.txtDefaultFixFirstRate3);
			this.groupBox1.Controls.Add(this.txtDefaultFixFirstRate2);
			this.groupBox1.Controls.Add(this.txtDefaultFixFirstRate1);
			this.groupBox1.Controls.Add(this.txtDefaultFixFirstRate);
			this.groupBox1.Controls.Add(this.txtDefaultFixFirstMoney9);
			this.groupBox1.Controls.Add(this.txtDefaultFixFirstMoney8);
			this.groupBox1.Controls.Add(this.txtDefaultFixFirstMoney7);
			this.groupBox1.Controls.Add(this.txtDefaultFixFirstMoney6);
			this.groupBox1.Controls.Add(this.txtDefaultFixFirstMoney5);
			this.groupBox1.Controls.Add(this.txtDefaultFixFirstMoney4);
			this.groupBox1.Controls.Add(this.txtDefaultFixFirstMoney3);
			this.groupBox1.Controls.Add(this.txtDefaultFixFirstMoney2);
			this.groupBox1.Controls.Add(this.txtDefaultFixFirstMoney1);
			this.groupBox1.Controls.Add(this.labelFirst10);
			this.groupBox1.Controls.Add(this.labelNext50);
			this.groupBox1.Controls.Add(this.txtDefaultFixFirstMoney);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(20, 44);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(264, 342);
			this.groupBox1.TabIndex = 15;
			this.groupBox1.TabStop = false;
			// 
			// txtDefaultFixFirstRate9
			// 
			this.txtDefaultFixFirstRate9.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvCommissionScheme, "FirstRate9", true));
			this.txtDefaultFixFirstRate9.Location = new System.Drawing.Point(184, 304);
			this.txtDefaultFixFirstRate9.Name = "txtDefaultFixFirstRate9";
			this.txtDefaultFixFirstRate9.Size = new System.Drawing.Size(56, 26);
			this.txtDefaultFixFirstRate9.TabIndex = 19;
			this.txtDefaultFixFirstRate9.Text = "txtDefaultFixFirstRate9";
			this.txtDefaultFixFirstRate9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDefaultFixFirstRate9.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Text_KeyDown);
			this.txtDefaultFixFirstRate9.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Text_KeyPress);
			// 
			// txtDefaultFixFirstRate8
			// 
			this.txtDefaultFixFirstRate8.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvCommissionScheme, "FirstRate8", true));
			this.txtDefaultFixFirstRate8.Location = new System.Drawing.Point(184, 276);
			this.txtDefaultFixFirstRate8.Name = "txtDefaultFixFirstRate8";
			this.txtDefaultFixFirstRate8.Size = new System.Drawing.Size(56, 26);
			this.txtDefaultFixFirstRate8.TabIndex = 17;
			this.txtDefaultFixFirstRate8.Text = "txtDefaultFixFirstRate8";
			this.txtDefaultFixFirstRate8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDefaultFixFirstRate8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Text_KeyDown);
			this.txtDefaultFixFirstRate8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Text_KeyPress);
			// 
			// txtDefaultFixFirstRate7
			// 
			this.txtDefaultFixFirstRate7.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvCommissionScheme, "FirstRate7", true));
			this.txtDefaultFixFirstRate7.Location = new System.Drawing.Point(184, 248);
			this.txtDefaultFixFirstRate7.Name = "txtDefaultFixFirstRate7";
			this.txtDefaultFixFirstRate7.Size = new System.Drawing.Size(56, 26);
			this.txtDefaultFixFirstRate7.TabIndex = 15;
			this.txtDefaultFixFirstRate7.Text = "txtDefaultFixFirstRate7";
			this.txtDefaultFixFirstRate7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDefaultFixFirstRate7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Text_KeyDown);
			this.txtDefaultFixFirstRate7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Text_KeyPress);
			// 
			// txtDefaultFixFirstRate6
			// 
			this.txtDefaultFixFirstRate6.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvCommissionScheme, "FirstRate6", true));
			this.txtDefaultFixFirstRate6.Location = new System.Drawing.Point(184, 220);
			this.txtDefaultFixFirstRate6.Name = "txtDefaultFixFirstRate6";
			this.txtDefaultFixFirstRate6.Size = new System.Drawing.Size(56, 26);
			this.txtDefaultFixFirstRate6.TabIndex = 13;
			this.txtDefaultFixFirstRate6.Text = "txtDefaultFixFirstRate6";
			this.txtDefaultFixFirstRate6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDefaultFixFirstRate6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Text_KeyDown);
			this.txtDefaultFixFirstRate6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Text_KeyPress);
			// 
			// txtDefaultFixFirstRate5
			// 
			this.txtDefaultFixFirstRate5.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvCommissionScheme, "FirstRate5", true));
			this.txtDefaultFixFirstRate5.Location = new System.Drawing.Point(184, 192);
			this.txtDefaultFixFirstRate5.Name = "txtDefaultFixFirstRate5";
			this.txtDefaultFixFirstRate5.Size = new System.Drawing.Size(56, 26);
			this.txtDefaultFixFirstRate5.TabIndex = 11;
			this.txtDefaultFixFirstRate5.Text = "txtDefaultFixFirstRate5";
			this.txtDefaultFixFirstRate5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDefaultFixFirstRate5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Text_KeyDown);
			this.txtDefaultFixFirstRate5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Text_KeyPress);
			// 
			// txtDefaultFixFirstRate4
			// 
			this.txtDefaultFixFirstRate4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvCommissionScheme, "FirstRate4", true));
			this.txtDefaultFixFirstRate4.Location = new System.Drawing.Point(184, 164);
			this.txtDefaultFixFirstRate4.Name = "txtDefaultFixFirstRate4";
			this.txtDefaultFixFirstRate4.Size = new System.Drawing.Size(56, 26);
			this.txtDefaultFixFirstRate4.TabIndex = 9;
			this.txtDefaultFixFirstRate4.Text = "txtDefaultFixFirstRate4";
			this.txtDefaultFixFirstRate4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDefaultFixFirstRate4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Text_KeyDown);
			this.txtDefaultFixFirstRate4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Text_KeyPress);
			// 
			// txtDefaultFixFirstRate3
			// 
			this.txtDefaultFixFirstRate3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvCommissionScheme, "FirstRate3", true));
			this.txtDefaultFixFirstRate3.Location = new System.Drawing.Point(184, 136);
			this.txtDefaultFixFirstRate3.Name = "txtDefaultFixFirstRate3";
			this.txtDefaultFixFirstRate3.Size = new System.Drawing.Size(56, 26);
			this.txtDefaultFixFirstRate3.TabIndex = 7;
			this.txtDefaultFixFirstRate3.Text = "txtDefaultFixFirstRate3";
			this.txtDefaultFixFirstRate3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDefaultFixFirstRate3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Text_KeyDown);
			this.txtDefaultFixFirstRate3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Text_KeyPress);
			// 
			// txtDefaultFixFirstRate2
			// 
			this.txtDefaultFixFirstRate2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvCommissionScheme, "FirstRate2", true));
			this.txtDefaultFixFirstRate2.Location = new System.Drawing.Point(184, 108);
			this.txtDefaultFixFirstRate2.Name = "txtDefaultFixFirstRate2";
			this.txtDefaultFixFirstRate2.Size = new System.Drawing.Size(56, 26);
			this.txtDefaultFixFirstRate2.TabIndex = 5;
			this.txtDefaultFixFirstRate2.Text = "txtDefaultFixFirstRate2";
			this.txtDefaultFixFirstRate2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDefaultFixFirstRate2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Text_KeyDown);
			this.txtDefaultFixFirstRate2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Text_KeyPress);
			// 
			// txtDefaultFixFirstRate1
			// 
			this.txtDefaultFixFirstRate1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvCommissionScheme, "FirstRate1", true));
			this.txtDefaultFixFirstRate1.Location = new System.Drawing.Point(184, 80);
			this.txtDefaultFixFirstRate1.Name = "txtDefaultFixFirstRate1";
			this.txtDefaultFixFirstRate1.Size = new System.Drawing.Size(56, 26);
			this.txtDefaultFixFirstRate1.TabIndex = 3;
			this.txtDefaultFixFirstRate1.Text = "txtDefaultFixFirstRate1";
			this.txtDefaultFixFirstRate1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDefaultFixFirstRate1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Text_KeyDown);
			this.txtDefaultFixFirstRate1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Text_KeyPress);
			// 
			// txtDefaultFixFirstRate
			// 
			this.txtDefaultFixFirstRate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvCommissionScheme, "FirstRate", true));
			this.txtDefaultFixFirstRate.Location = new System.Drawing.Point(184, 52);
			this.txtDefaultFixFirstRate.Name = "txtDefaultFixFirstRate";
			this.txtDefaultFixFirstRate.Size = new System.Drawing.Size(56, 26);
			this.txtDefaultFixFirstRate.TabIndex = 1;
			this.txtDefaultFixFirstRate.Text = "txtDefaultFixFirstRate";
			this.txtDefaultFixFirstRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDefaultFixFirstRate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Text_KeyDown);
			this.txtDefaultFixFirstRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Text_KeyPress);
			// 
			// txtDefaultFixFirstMoney9
			// 
			this.txtDefaultFixFirstMoney9.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvCommissionScheme, "FirstMoney9", true));
			this.txtDefaultFixFirstMoney9.Location = new System.Drawing.Point(32, 304);
			this.txtDefaultFixFirstMoney9.Name = "txtDefaultFixFirstMoney9";
			this.txtDefaultFixFirstMoney9.Size = new System.Drawing.Size(116, 26);
			this.txtDefaultFixFirstMoney9.TabIndex = 18;
			this.txtDefaultFixFirstMoney9.Text = "txtDefaultFixFirstMoney9";
			this.txtDefaultFixFirstMoney9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDefaultFixFirstMoney9.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Text_KeyDown);
			this.txtDefaultFixFirstMoney9.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Text_KeyPress);
			// 
			// txtDefaultFixFirstMoney8
			// 
			this.txtDefaultFixFirstMoney8.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvCommissionScheme, "FirstMoney8", true));
			this.txtDefaultFixFirstMoney8.Location = new System.Drawing.Point(32, 276);
			this.txtDefaultFixFirstMoney8.Name = "txtDefaultFixFirstMoney8";
			this.txtDefaultFixFirstMoney8.Size = new System.Drawing.Size(116, 26);
			this.txtDefaultFixFirstMoney8.TabIndex = 16;
			this.txtDefaultFixFirstMoney8.Text = "txtDefaultFixFirstMoney8";
			this.txtDefaultFixFirstMoney8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDefaultFixFirstMoney8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Text_KeyDown);
			this.txtDefaultFixFirstMoney8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Text_KeyPress);
			// 
			// txtDefaultFixFirstMoney7
			// 
			this.txtDefaultFixFirstMoney7.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvCommissionScheme, "FirstMoney7", true));
			this.txtDefaultFixFirstMoney7.Location = new System.Drawing.Point(32, 248);
			this.txtDefaultFixFirstMoney7.Name = "txtDefaultFixFirstMoney7";
			this.txtDefaultFixFirstMoney7.Size = new System.Drawing.Size(116, 26);
			this.txtDefaultFixFirstMoney7.TabIndex = 14;
			this.txtDefaultFixFirstMoney7.Text = "txtDefaultFixFirstMoney7";
			this.txtDefaultFixFirstMoney7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDefaultFixFirstMoney7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Text_KeyDown);
			this.txtDefaultFixFirstMoney7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Text_KeyPress);
			// 
			// txtDefaultFixFirstMoney6
			// 
			this.txtDefaultFixFirstMoney6.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvCommissionScheme, "FirstMoney6", true));
			this.txtDefaultFixFirstMoney6.Location = new System.Drawing.Point(32, 220);
			this.txtDefaultFixFirstMoney6.Name = "txtDefaultFixFirstMoney6";
			this.txtDefaultFixFirstMoney6.Size = new System.Drawing.Size(116, 26);
			this.txtDefaultFixFirstMoney6.TabIndex = 12;
			this.txtDefaultFixFirstMoney6.Text = "txtDefaultFixFirstMoney6";
			this.txtDefaultFixFirstMoney6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDefaultFixFirstMoney6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Text_KeyDown);
			this.txtDefaultFixFirstMoney6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Text_KeyPress);
			// 
			// txtDefaultFixFirstMoney5
			// 
			this.txtDefaultFixFirstMoney5.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvCommissionScheme, "FirstMoney5", true));
			this.txtDefaultFixFirstMoney5.Location = new System.Drawing.Point(32, 192);
			this.txtDefaultFixFirstMoney5.Name = "txtDefaultFixFirstMoney5";
			this.txtDefaultFixFirstMoney5.Size = new System.Drawing.Size(116, 26);
			this.txtDefaultFixFirstMoney5.TabIndex = 10;
			this.txtDefaultFixFirstMoney5.Text = "txtDefaultFixFirstMoney5";
			this.txtDefaultFixFirstMoney5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDefaultFixFirstMoney5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Text_KeyDown);
			this.txtDefaultFixFirstMoney5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Text_KeyPress);
			// 
			// txtDefaultFixFirstMoney4
			// 
			this.txtDefaultFixFirstMoney4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvCommissionScheme, "FirstMoney4", true));
			this.txtDefaultFixFirstMoney4.Location = new System.Drawing.Point(32, 164);
			this.txtDefaultFixFirstMoney4.Name = "txtDefaultFixFirstMoney4";
			this.txtDefaultFixFirstMoney4.Size = new System.Drawing.Size(116, 26);
			this.txtDefaultFixFirstMoney4.TabIndex = 8;
			this.txtDefaultFixFirstMoney4.Text = "txtDefaultFixFirstMoney4";
			this.txtDefaultFixFirstMoney4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDefaultFixFirstMoney4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Text_KeyDown);
			this.txtDefaultFixFirstMoney4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Text_KeyPress);
			// 
			// txtDefaultFixFirstMoney3
			// 
			this.txtDefaultFixFirstMoney3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvCommissionScheme, "FirstMoney3", true));
			this.txtDefaultFixFirstMoney3.Location = new System.Drawing.Point(32, 136);
			this.txtDefaultFixFirstMoney3.Name = "txtDefaultFixFirstMoney3";
			this.txtDefaultFixFirstMoney3.Size = new System.Drawing.Size(116, 26);
			this.txtDefaultFixFirstMoney3.TabIndex = 6;
			this.txtDefaultFixFirstMoney3.Text = "txtDefaultFixFirstMoney3";
			this.txtDefaultFixFirstMoney3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDefaultFixFirstMoney3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Text_KeyDown);
			this.txtDefaultFixFirstMoney3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Text_KeyPress);
			// 
			// txtDefaultFixFirstMoney2
			// 
			this.txtDefaultFixFirstMoney2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvCommissionScheme, "FirstMoney2", true));
			this.txtDefaultFixFirstMoney2.Location = new System.Drawing.Point(32, 108);
			this.txtDefaultFixFirstMoney2.Name = "txtDefaultFixFirstMoney2";
			this.txtDefaultFixFirstMoney2.Size = new System.Drawing.Size(116, 26);
			this.txtDefaultFixFirstMoney2.TabIndex = 4;
			this.txtDefaultFixFirstMoney2.Text = "txtDefaultFixFirstMoney2";
			this.txtDefaultFixFirstMoney2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDefaultFixFirstMoney2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Text_KeyDown);
			this.txtDefaultFixFirstMoney2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Text_KeyPress);
			// 
			// txtDefaultFixFirstMoney1
			// 
			this.txtDefaultFixFirstMoney1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvCommissionScheme, "FirstMoney1", true));
			this.txtDefaultFixFirstMoney1.Location = new System.Drawing.Point(32, 80);
			this.txtDefaultFixFirstMoney1.Name = "txtDefaultFixFirstMoney1";
			this.txtDefaultFixFirstMoney1.Size = new System.Drawing.Size(116, 26);
			this.txtDefaultFixFirstMoney1.TabIndex = 2;
			this.txtDefaultFixFirstMoney1.Text = "txtDefaultFixFirstMoney1";
			this.txtDefaultFixFirstMoney1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDefaultFixFirstMoney1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Text_KeyDown);
			this.txtDefaultFixFirstMoney1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Text_KeyPress);
			// 
			// labelFirst10
			// 
			this.labelFirst10.Location = new System.Drawing.Point(32, 28);
			this.labelFirst10.Name = "labelFirst10";
			this.labelFirst10.Size = new System.Drawing.Size(116, 20);
			this.labelFirst10.TabIndex = 4;
			this.labelFirst10.Text = "labelFirst10";
			this.labelFirst10.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// labelNext50
			// 
			this.labelNext50.Location = new System.Drawing.Point(168, 28);
			this.labelNext50.Name = "labelNext50";
			this.labelNext50.Size = new System.Drawing.Size(92, 20);
			this.labelNext50.TabIndex = 5;
			this.labelNext50.Text = "labelNext50";
			this.labelNext50.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// txtDefaultFixFirstMoney
			// 
			this.txtDefaultFixFirstMoney.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvCommissionScheme, "FirstMoney", true));
			this.txtDefaultFixFirstMoney.Location = new System.Drawing.Point(32, 52);
			this.txtDefaultFixFirstMoney.Name = "txtDefaultFixFirstMoney";
			this.txtDefaultFixFirstMoney.Size = new System.Drawing.Size(116, 26);
			this.txtDefaultFixFirstMoney.TabIndex = 0;
			this.txtDefaultFixFirstMoney.Text = "txtDefaultFixFirstMoney";
			this.txtDefaultFixFirstMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtDefaultFixFirstMoney.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Text_KeyDown);
			this.txtDefaultFixFirstMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Text_KeyPress);
			// 
			// chkUseDefault
			// 
			this.chkUseDefault.BackColor = System.Drawing.Color.Transparent;
			this.chkUseDefault.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dvCommissionScheme, "Checked", true));
			this.chkUseDefault.Location = new System.Drawing.Point(296, 16);
			this.chkUseDefault.Name = "chkUseDefault";
			this.chkUseDefault.Size = new System.Drawing.Size(248, 20);
			this.chkUseDefault.TabIndex = 2;
			this.chkUseDefault.TabStop = false;
			this.chkUseDefault.Text = "chkUseDefault";
			this.chkUseDefault.UseVisualStyleBackColor = false;
			this.chkUseDefault.Visible = false;
			this.chkUseDefault.CheckedChanged += new System.EventHandler(this.chkBox_CheckStateChanged);
			this.chkUseDefault.Enter += new System.EventHandler(this.chkBox_Enter);
			this.chkUseDefault.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chkBox_KeyPress);
			this.chkUseDefault.Leave += new System.EventHandler(this.chkBox_Leave);
			this.chkUseDefault.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkBox_MouseDown);
			// 
			// lblOptTax
			// 
			this.lblOptTax.BackColor = System.Drawing.Color.Transparent;
			this.lblOptTax.Location = new System.Drawing.Point(22, 11);
			this.lblOptTax.Name = "lblOptTax";
			this.lblOptTax.Size = new System.Drawing.Size(116, 20);
			this.lblOptTax.TabIndex = 1;
			this.lblOptTax.Text = "lblOptTax";
			this.lblOptTax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmbOptTax
			// 
			this.cmbOptTax.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dvCommissionScheme, "ItemCode", true));
			this.cmbOptTax.DisplayMember = "Description";
			this.cmbOptTax.Location = new System.Drawing.Point(144, 12);
			this.cmbOptTax.Name = "cmbOptTax";
			this.cmbOptTax.Size = new System.Drawing.Size(140, 26);
			this.cmbOptTax.TabIndex = 0;
			this.cmbOptTax.Text = "cmbOptTax";
			this.cmbOptTax.ValueMember = "Code";
			this.cmbOptTax.SelectedIndexChanged += new System.EventHandler(this.CommissionScheme_ItemChanged);
			this.cmbOptTax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbOptTax_KeyDown);
			this.cmbOptTax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbOptTax_KeyPress);
			this.cmbOptTax.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmbOptTax_MouseDown);
			// 
			// FrmInventoryCom
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ClientSize = new System.Drawing.Size(575, 437);
			this.Controls.Add(this.tabInventoryCom);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.hndInventoryMaster.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmInventoryCom";
			this.hndInventoryMaster.SetShowHelp(this, true);
			this.Tag = "3001011010";
			this.Text = "Inventory-Com";
			this.Activated += new System.EventHandler(this.FrmInventoryCom_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmCustomerCom_Closing);
			this.Load += new System.EventHandler(this.FrmInventoryCom_Load);
			this.Shown += new System.EventHandler(this.FrmInventoryCom_Shown);
			this.BackColorChanged += new System.EventHandler(this.FrmCustomerCom_BackColorChanged1);
			this.Enter += new System.EventHandler(this.FrmInventoryCom_Activated);
			((System.ComponentModel.ISupportInitialize)(this.dbsCommon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvInventoryDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dbsInventory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvInventory)).EndInit();
			this.tabInventoryCom.ResumeLayout(false);
			this.tpgInventoryCom.ResumeLayout(false);
			this.pnlInventoryCom.ResumeLayout(false);
			this.pnlInventoryCom.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgInventory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvInventoryCom)).EndInit();
			this.tpgDefualtCommission.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.grpLimit.ResumeLayout(false);
			this.grpLimit.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dvCommissionScheme)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		#region Form Load
		/// <summary>
		/// Sets up the popup grid and option list, loads all three tables in one opening of the
		/// connection, then sets the toolbar, formatting and saved sizes.
		/// </summary>
		private void FrmInventoryCom_Load(object sender, System.EventArgs e)
		{
			// DataGrid settings 
			pdgAc.grdtbl.GridLineColor = FrmMain.pcGridLineColor;
			// The table style's MappingName must match the table name behind dvInventory, or the
			// DataGrid ignores the style and its column mappings.
			pdgAc.grdtbl.BackColor = FrmMain.pcGridBackColor;
			pdgAc.grdtbl.MappingName = "Inventory";
			pdgAc.colCode.MappingName = "Item_id";
			pdgAc.colDesc.MappingName = "ExtraInfo";
			((DataGrid)pdgAc.grd).DataSource = dvInventory;
			FrmMain.SetGridViewFont(gvInventoryCom);
			liFormNo = FrmMain.piFormNo;
			// Only these two commands get the connection here; the others get it in LoadCmdText.
			cmdSelect.Connection = FrmMain.ConnectionStd;
			cmdQueryTimeStamp.Connection = FrmMain.ConnectionStd;

			// The keys "Z", "1", "2" and "3" are the ItemCode values that cmbOptTax binds to.
			arrayDefaultCommission.Add(new MiscTable("Z", FrmMain.GetWord("584525")));
			arrayDefaultCommission.Add(new MiscTable("1", FrmMain.GetWord("584519")));
			arrayDefaultCommission.Add(new MiscTable("2", FrmMain.GetWord("584569")));
			arrayDefaultCommission.Add(new MiscTable("3", FrmMain.GetWord("584563")));
			// cmbOptTax already has DisplayMember Description and ValueMember Code, so MiscTable
			// must expose those properties. Setting the source raises SelectedIndexChanged, but
			// bComboMouseDown is still false, so no edit starts.
			cmbOptTax.DataSource = arrayDefaultCommission;

			// Fill Inventory DataSet from DataBase
			cmdSelect.CommandText = "SELECT *,uuid=1 FROM Inventory WHERE Active = " + FrmMain.pszFalse
				+ " ORDER BY Item_id";
			// The connection is opened only if closed, and it is closed again once the three loads
			// have run.
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed) { FrmMain.ConnectionStd.Open(); }
			// Load failures are swallowed, and the form then opens with empty tables.
			try { dbsInventory.Inventory.Load(cmdSelect.ExecuteReader()); }
			catch { }
			// The scheme rows load ordered by ItemCode, and CalculateCommission always reads row 0
			// of the view.
			cmdSelect.CommandText = "SELECT * FROM CommissionScheme ORDER BY ItemCode";
			try { dbsInventory.CommissionScheme.Load(cmdSelect.ExecuteReader()); }
			catch { }
			// LoadCmdText sets the text of cmdSelectCom, so the InventoryCom load must follow it.
			// It adds parameters, so it must run only once per form.
			LoadCmdText();

			// Can't be placed before this line
			try { dbsInventory.InventoryCom.Load(cmdSelectCom.ExecuteReader()); }
			catch { }
			// The connection stays closed while browsing; each write reopens it when needed.
			FrmMain.ConnectionStd.Close();
			Cursor.Current = Cursors.Default;
			// Color Setting 
			oColor = this.BackColor; cbColor = chkOptTax.BackColor;
			// The browse state enables every toolbar button except save, restore and recurring.
			enumRecord = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveRestoreRecurring;
			RefreshToolbar(enumRecord);

			// Formats the first row's three rates to two decimals.
			RefreshData();
			// This is added after loading so that resizing reapplies the control sizes.
			this.SizeChanged += new System.EventHandler(this.FrmInventoryCom_Shown);
			// The SizeChanged handler is attached first, so any size change made while restoring
			// saved state also runs FrmInventoryCom_Shown.
			generalPurpose.GetFormState(this);

			// The popup size is keyed by the form text plus "Grid", the same key that Closing
			// saves it under.
			generalPurpose.SetGridSize(this.Text + "Grid", popCode);
			// A form opened maximized gets its control sizing and combo selection reset once here.
			if (FrmMain.pbIsMaximized)
			{ FrmInventoryCom_Shown(this, new System.EventArgs()); }
		}

		/// <summary>
		///		Load Lable & Grid header
		/// </summary>
		public void LoadLabel()
		{
			// Every caption comes from FrmMain.GetWord by key, so the labels follow the active
			// language.
			this.labelRemark.Text = FrmMain.GetWord("30986");
			this.labelName.Text = FrmMain.GetWord("30988");
			this.labelCode.Text = FrmMain.GetWord("584325");

			this.lblSalesUnitCom.Text = FrmMain.GetWord("584383");
			this.lblPurchaseUnitCom.Text = FrmMain.GetWord("584369");
			this.lblOptTax.Text = FrmMain.GetWord("584363");
			this.labelFirst10.Text = FrmMain.GetWord("584365");
			this.labelNext50.Text = FrmMain.GetWord("584359");
			// The two limit captions reuse the words of the sales and purchase labels, matching
			// the SalesUnitCom and PurchaseUnitCom columns their boxes are bound to.
			this.lblNext50.Text = FrmMain.GetWord("584383");
			this.lblFirst10.Text = FrmMain.GetWord("584369");

			this.lblTryAmount.Text = FrmMain.GetWord("595289");
			this.lblTryCommission.Text = FrmMain.GetWord("71227");
			this.btnCalc.Text = FrmMain.GetWord("595283");
			this.btnTry.Text = FrmMain.GetWord("595285");
			this.chkOptTax.Text = FrmMain.GetWord("595279");
			// Uses the same word key as the last cmbOptTax entry.
			this.chkUseDefault.Text = FrmMain.GetWord("584563");
			this.chkLimit.Text = FrmMain.GetWord("595265");
			this.chkServices.Text = FrmMain.GetWord("595323");
			// Tab Header
			this.tpgInventoryCom.Text = FrmMain.GetWord("584525");
			this.tpgDefualtCommission.Text = FrmMain.GetWord("584519");
			this.groupBox4.Text = FrmMain.GetWord("595325");
			// Grid header
			colItem_id.Caption = labelRemark.Text;
			// Grid and popup headers copy the label texts set above, so this block must stay after
			// them.
			colExtraInfo.Caption = labelName.Text;
			colUnitCom.Caption = labelCode.Text;
			colSalesUnitCom.Caption = lblSalesUnitCom.Text;
			colPurchaseUnitCom.Caption = lblPurchaseUnitCom.Text;
			pdgAc.colCode.HeaderText = labelRemark.Text;
			pdgAc.colDesc.HeaderText = labelName.Text;
			// When the font-change flag is on, control sizes are recorded against the designed
			// size.
			if (FrmMain.pbFontChange) { generalPurpose.ControlsSizeSave(this, liDefaultWidth, liDefaultHeight); }
		}
		#endregion

		#region Form Event Handler
		// Window Active Event 
		private void FrmInventoryCom_Activated(object sender, System.EventArgs e)
		{
			// Activating or entering the form runs the tab switch logic. That settles pending
			// edits and resets the toolbar for the current tab.
			tabInventoryCom_SelectedIndexChanged(sender, e);
		}

		//Save data before leaving the record
		private void FrmCheckSave()
		{
			// Only a recorded change leads to a save or restore. Without one, the method just
			// clears the edit flags below.
			if (lbDataChanged)
			{
				// With no rows on the inventory tab there is nothing to save or restore, so no
				// prompt is shown.
				if (!(this.BindingContext[dvInventoryDetail].Count == 0 & lbInventoryTab))
				{
					// Any answer other than No saves. Changes seen outside add or edit mode are
					// thrown away without asking.
					if (lbNewRecord | lbEditData)
					{
						// Shows a prompt, and any answer except No saves.
						dialogR = generalPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
						if (dialogR == DialogResult.No)
						{ lbSaveEditData = false; cmdRestore(); }
						else { cmdSave(); }
					}
					else { cmdRestore(); }
				}
			}
			// These flags are cleared on every path. lbNewRecord is left for cmdSave and
			// cmdRestore to clear.
			lbSaveEditData = false;
			lbEditData = false;
		}

		// Refresh the parent form color
		private void RefreshParentForm()
		{
			// Setting a different color and then the original raises the parent's BackColorChanged
			// twice and repaints it, leaving its color as it was.
			System.Drawing.Color c = this.ParentForm.BackColor;
			this.ParentForm.BackColor = System.Drawing.Color.AliceBlue;
			this.ParentForm.BackColor = c;
		}

		//when Form closing
		private void FrmCustomerCom_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Form and popup sizes are stored before any save prompt appears.
			generalPurpose.SaveFormState(this, liDefaultWidth, liDefaultHeight);
			generalPurpose.SaveGridSize(this.Text + "Grid", popCode.Width, popCode.Height);
			// Pending changes are saved or dropped before the form is disposed.
			FrmCheckSave();
			// Sets FrmMain's menu and toolbar refresh fields so the main window can reset them
			// once this form is gone.
			FrmMain.pbMenu = true; FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.DefaultComRate;
			FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
			RefreshParentForm();
			base.Dispose();
		}

		// Text key press control
		private void Text_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter and Escape only navigate, so they must not switch the form into edit mode.
			if (lbNewRecord | lbEditData) { }
			else if (e.KeyChar == 13 | e.KeyChar == 27) { }
			else
			{
				// cmdEdit clears lbDataChanged, so the flag is set after the call to mark this key
				// as a change.
				cmdEdit();
				lbDataChanged = true;
			}
		}
		// Text KeyDown control
		private void Text_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Browse means neither an add nor an edit is in progress.
			bool lbBrowse = !lbNewRecord & !lbEditData;
			// Delete changes text but raises no KeyPress, so it starts an edit here.
			if (lbBrowse & e.KeyCode == Keys.Delete)
			{ cmdEdit(); lbDataChanged = true; }
			else if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Return)
			{ this.ProcessTabKey(true); }
			else if (e.KeyCode == Keys.Up)
			{ this.ProcessTabKey(false); }
		}

		// Toolbar commands arrive as a back color change
		private void FrmCustomerCom_BackColorChanged1(object sender, System.EventArgs e)
		{
			// Toolbar commands arrive as a back color change. Setting BackColor back to oColor
			// raises this event again, so the flag makes every second call a no-op and only the
			// first change in each pair runs a command.
			if (lbBackColorChanged)
			{
				lbBackColorChanged = false;
				// Putting the color back raises this event again, and the flag just cleared makes
				// that nested call only re-arm the flag.
				this.BackColor = oColor;
				// FrmMain.pToolBar holds the command chosen on the main toolbar.
				switch (FrmMain.pToolBar)
				{
					case LorveNiaEnum.TableMovementText.MoveFirst:
						FrmCheckSave();
						// Each move first lets FrmCheckSave save or drop the current row, then
						// reformats the rates of the new row.
						this.BindingContext[dvInventoryDetail].Position = 0;
						RefreshData();
						break;
					case LorveNiaEnum.TableMovementText.MovePrevious:
						FrmCheckSave();
						// At the first row, Position - 1 gives -1, which the binding manager
						// clamps to 0. On the last row, Position + 1 is likewise clamped.
						this.BindingContext[dvInventoryDetail].Position = this.BindingContext[dvInventoryDetail].Position - 1;
						RefreshData();
						break;
					case LorveNiaEnum.TableMovementText.MoveNext:
						FrmCheckSave();
						this.BindingContext[dvInventoryDetail].Position = this.BindingContext[dvInventoryDetail].Position + 1;
						RefreshData();
						break;
					case LorveNiaEnum.TableMovementText.MoveLast:
						FrmCheckSave();
						// Count - 1 is the last row.
						this.BindingContext[dvInventoryDetail].Position = this.BindingContext[dvInventoryDetail].Count - 1;
						RefreshData();
						break;
					case LorveNiaEnum.TableMovementText.RecordAdd:
						FrmCheckSave();
						// A pending edit that fails validation stops the add here, before a second
						// new row can be created.
						try { this.BindingContext[dvInventoryDetail].EndCurrentEdit(); }
						catch (Exception ex)
						{
							MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
							return;
						}
						// The grid is disabled so the current row cannot change while the new row
						// is being filled in.
						cmdAdd(); lbSaveEditData = true;
						dgInventory.Enabled = false;
						break;
					case LorveNiaEnum.TableMovementText.RecordRestore:
						// Clearing lbSaveEditData first stops combo index changes raised during
						// the restore from calling FrmCheckSave.
						lbSaveEditData = false;
						cmdRestore();
						dgInventory.Enabled = true;
						RefreshData();
						break;
					case LorveNiaEnum.TableMovementText.RecordSave:
						cmdSave();
						dgInventory.Enabled = true;
						RefreshData();
						break;
					case LorveNiaEnum.TableMovementText.RecordDelete:
						// Focus goes to the code combo before the prompt.
						cmbInventory.Select();
						dialogR = generalPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record);
						if (dialogR == DialogResult.Yes) { cmdDeleteRecord(); }
						// The toolbar and formatting are refreshed whatever the answer.
						RefreshToolbar(enumRecord); RefreshData(); break;
					// Editing is started from the key, mouse and check box handlers, so this
					// command does nothing here.
					case LorveNiaEnum.TableMovementText.RecordEdit:
						break;
				}
			}
			else { lbBackColorChanged = true; }
		}
		#endregion

		#region User Define Process
		// fire when cmbInventory index change
		private void cmbInventory_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The combo's source is dvInventoryDetail, so changing its index moves the current
			// row. During an edit with a save pending, the user is asked first.
			if (lbEditData & lbSaveEditData)
			{ FrmCheckSave(); }
		}

		//Character KeyPress control
		private void cmbInventory_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Code 13 is Enter.
			char lcKey = e.KeyChar;
			if (lcKey == 13)
			{
				// When Enter is pressed on a new record, the typed code is checked first. Focus
				// moves on only if the code was accepted.
				if (lbNewRecord && !bNotExitingCode)
				{
					cmbInventory1_TextFound();
					if (bNotExitingCode) { this.ProcessTabKey(true); }
				}
				else
				{
					// In browse mode Enter moves to the first item whose text starts with the
					// typed text. FindString returns -1 when nothing matches, and that clears the
					// selection.
					cmbInventory.SelectedIndex = cmbInventory.FindString(cmbInventory.Text);
					this.ProcessTabKey(true);
				}
			}
			else if (lbNewRecord && !string.IsNullOrEmpty(sCode))
			{
				// After a code is accepted for the new row, other keys are swallowed, so the code
				// cannot be retyped.
				generalPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change);
				e.Handled = true;
			}
		}

		// Accept the typed code for a new record when it is a stock item without commission
		private void cmbInventory1_TextFound()
		{
			if (!(string.IsNullOrEmpty(cmbInventory.Text)))
			{
				// The index is kept so a rejected code can be replaced by the earlier selection.
				int cmbInventory1Index = cmbInventory.SelectedIndex;
				// The combo lists existing commission rows, so -1 means this code has no
				// commission row yet.
				int index = cmbInventory.FindStringExact(cmbInventory.Text);
				// Find needs the Sort set on the same column it searches.
				dvInventory.Sort = "Item_id";
				// Find returns the row index in the sorted view, or -1 when the code is not among
				// the loaded stock items.
				int inventoryIndex = dvInventory.Find(cmbInventory.Text);
				// A typed code is accepted only if it is a stock item and has no commission row
				// yet. sCode then locks the code for the rest of this new record.
				if (index == -1 & inventoryIndex != -1)
				{
					// Once a code has been accepted for this new record, later validation does not
					// replace it.
					if (!string.IsNullOrEmpty(sCode)) { return; }
					sCode = cmbInventory.Text;
					drvInventory = (DataRowView)this.BindingContext[dvInventoryDetail].Current;
					drvInventory["Item_id"] = cmbInventory.Text;
					// The description is copied from the stock item so the read-only remark box
					// shows it.
					drvInventory["ExtraInfo"] = dvInventory[inventoryIndex]["ExtraInfo"];
					drvInventory.EndEdit();
					// From here on, Enter and Validating no longer re-check the code.
					bNotExitingCode = true;
				}
				else
				{
					generalPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
					cmbInventory.SelectedIndex = cmbInventory1Index;
					cmbInventory.Select();
				}
			}
		}

		// before text change 
		private void cmbInventory_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Leaving the combo during an add checks the typed code. The event is never cancelled,
			// so the response is only the message and reselect in cmbInventory1_TextFound.
			if (lbNewRecord && !bNotExitingCode)
			{ cmbInventory1_TextFound(); }
		}

		private void cmb_Click(object sender, System.EventArgs e)
		{
			// A click only shows the warning; the click itself still goes through.
			if (lbNewRecord & !string.IsNullOrEmpty(sCode))
			{ generalPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change); }
		}

		//CheckBox KeyPress control
		private void chkBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			CheckBox checkbox = (CheckBox)sender;
			if (e.KeyChar == 13) { this.ProcessTabKey(true); }
			// The flag is set on every key, so a Space toggle that follows counts as a user
			// change.
			bCheckBox = true;
		}

		// Checkbox Mouse control
		private void chkBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// MouseDown comes before the click that toggles the box, so the flag is already set
			// when CheckedChanged runs.
			bCheckBox = true;
		}

		// Checkbox state control
		private void chkBox_CheckStateChanged(object sender, System.EventArgs e)
		{
			// bCheckBox is set only by a user mouse or key action, so changes from data binding do
			// not start an edit.
			if (!lbNewRecord & !lbEditData & bCheckBox)
			{ cmdEdit(); }
			// lbDataChanged is set for every change, including ones from binding. If no edit is
			// open, FrmCheckSave then restores the row rather than prompting.
			lbDataChanged = true;
		}

		private void chkBox_Enter(object sender, System.EventArgs e)
		{
			CheckBox checkbox = (CheckBox)sender;
			// Highlights the box that has focus.
			checkbox.BackColor = Color.AntiqueWhite;
		}


		private void chkBox_Leave(object sender, System.EventArgs e)
		{
			CheckBox checkbox = (CheckBox)sender;
			// cbColor comes from chkOptTax, so every check box returns to that color.
			checkbox.BackColor = cbColor;
		}

		//cmbOptTax KeyPress control
		private void cmbOptTax_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Unlike Text_KeyPress, this checks only lbEditData.
			if (lbEditData) { }
			else if (e.KeyChar == 13 | e.KeyChar == 27) { }
			else
			{
				// cmdEdit clears lbDataChanged, so it is set again after the call.
				cmdEdit();
				lbDataChanged = true;
			}
		}

		//cmbOptTax KeyDown control
		private void cmbOptTax_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter is turned into a Tab key so focus moves to the next control.
			if (e.KeyCode == Keys.Enter)
			{ SendKeys.Send("{TAB}"); }
			// Any key marks the selection change that follows as a user action.
			bComboMouseDown = true;
		}

		//cmbOptTax selection control
		private void CommissionScheme_ItemChanged(object sender, System.EventArgs e)
		{
			// bComboMouseDown separates user changes from changes made by binding or loading the
			// list.
			if (!lbEditData & bComboMouseDown)
			{
				// cmdEdit clears lbDataChanged, so it is set again after the call.
				cmdEdit();
				lbDataChanged = true;
			}
			// The third entry in arrayDefaultCommission, key "2", is the only one that shows
			// chkUseDefault.
			if (cmbOptTax.SelectedIndex == 2)
			{ chkUseDefault.Visible = true; }
			else
			{ chkUseDefault.Visible = false; }
		}

		//cmbOptTax MouseDown control
		private void cmbOptTax_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Marks the following selection change as a user action. The flag stays set until a
			// save, restore or tab switch clears it.
			bComboMouseDown = true;
		}

		#region Toolbar
		// Refresh the toolbar icon status
		private void RefreshToolbar(LorveNiaEnum.RefreshToolbarText eRefresh)
		{
			// Passes the wanted button state and this form to the shared helper.
			generalPurpose.RefreshColor(this, eRefresh, "");
		}

		// Start editing the current record
		private void cmdEdit()
		{
			// With no item rows on the first tab there is nothing to edit, so the user is offered
			// an add instead.
			if (dvInventoryDetail.Count == 0 & tabInventoryCom.SelectedIndex == 0)
			{
				generalPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.No_Record);
				dialogR = generalPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_add_new);
				if (dialogR == DialogResult.Yes) { cmdAdd(); }
				else { cmdRestore(); }
				return;
			}
			lbEditData = true; lbDataChanged = false;
			lbSaveEditData = true;
			// The grid is disabled so the row cannot change in the middle of an edit.
			dgInventory.Enabled = false;
			RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveEditRestore);
		}

		// Prepare a NewRecord for adding
		private void cmdAdd()
		{
			// bNotExitingCode is reset so the next Enter or Validating checks the typed code.
			bNotExitingCode = false; lbDataChanged = true; lbNewRecord = true;
			// sCode is cleared so the next accepted code becomes the code of this new row.
			this.BindingContext[dvInventoryDetail].AddNew(); sCode = string.Empty; this.BindingContext[dvInventoryDetail].EndCurrentEdit();
			// Focus goes to the code combo, so the code is the first thing entered for the new
			// row.
			sCode = string.Empty; this.BindingContext[dvInventoryDetail].EndCurrentEdit(); cmbInventory.Select();
			RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveEditRestore);
		}

		// The table updating event 
		private void cmdSave()
		{
			// One timestamp is shared by the insert or update and the local row, so the next
			// conflict check compares like with like.
			lbSaveEditData = false; DateTime ldTimeStamp = generalPurpose.GetTimeStamp();
			// The value is stored in FrmMain.pdTimeStamp, which the insert, the update and the
			// scheme update read.
			FrmMain.pdTimeStamp = ldTimeStamp;
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed) { FrmMain.ConnectionStd.Open(); }
			if (lbInventoryTab)
			{
				// Moving focus validates the control being left, and that writes its text into the
				// bound row before the row is read.
				if (!cmbInventory.Focused) { cmbInventory.Select(); }
				// A row whose Item_id is blank is dropped rather than sent to the database.
				if (string.IsNullOrEmpty(dvInventoryDetail[this.BindingContext[dvInventoryDetail].Position]["Item_id"].ToString().Trim()))
				{ this.BindingContext[dvInventoryDetail].RemoveAt(this.BindingContext[dvInventoryDetail].Position); }
				else
				{
					// Ends the pending edit so the row view holds the committed values that the
					// parameters read.
					this.BindingContext[dvInventoryDetail].EndCurrentEdit();
					// The local table is accepted only after the database call, and a failed call
					// is only shown to the user. The row can therefore read as saved locally even
					// when the database refused it.
					if (lbNewRecord) { cmdInsertCom(); } else { cmdUpdateCom(); }
					// AcceptChanges marks every row of the table as unchanged, so a later
					// RejectChanges cannot undo this save.
					dvInventoryDetail.Table.AcceptChanges();
					RefreshToolbar(enumRecord); RefreshData();
					FrmMain.ConnectionStd.Close();
				}
			}
			else
			{
				// As on the first tab, moving focus pushes the text of the control being left into
				// the scheme row.
				if (!cmbOptTax.Focused) { cmbOptTax.Focus(); }
				this.BindingContext[dvCommissionScheme].EndCurrentEdit();
				// The scheme is written only when its amounts are in order. Otherwise the edit
				// stays open for correction.
				if (CheckDefaultValue())
				{
					cmdUpdateInvenTax();
					// After a scheme save the toolbar goes back to fully disabled, the second
					// tab's browse state.
					RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
					RefreshData1();
				}
				FrmMain.ConnectionStd.Close();
			}
			// The edit and user-action flags are cleared on both branches, whatever the outcome.
			lbNewRecord = lbEditData = false;
			lbDataChanged = false; bCheckBox = false; bComboMouseDown = false;
		}

		// Insert the commission of the current item
		private void cmdInsertCom()
		{
			Cursor.Current = Cursors.WaitCursor;
			// The binding manager's current row is the row that was just saved.
			drvInventory = (DataRowView)this.BindingContext[dvInventoryDetail].Current;

			// FrmMain.psEmployee_id is sent with every write.
			cmdInsert.Parameters["@mcCode"].Value = FrmMain.psEmployee_id;
			cmdInsert.Parameters["Item_id"].Value = drvInventory["Item_id"];
			cmdInsert.Parameters["UnitCom"].Value = drvInventory["UnitCom"];
			cmdInsert.Parameters["SalesUnitCom"].Value = drvInventory["SalesUnitCom"];
			cmdInsert.Parameters["PurchaseUnitCom"].Value = drvInventory["PurchaseUnitCom"];
			cmdInsert.Parameters["OptTax"].Value = drvInventory["OptTax"];
			// This is the timestamp cmdSave just made.
			cmdInsert.Parameters["Timestamp"].Value = FrmMain.pdTimeStamp;
			try { cmdInsert.ExecuteNonQuery(); }
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, FrmMain.psTitle,
					MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
			}
			// The new uuid is read back from Inventory because later updates and deletes find the
			// row by uuid.
			cmdQueryTimeStamp.CommandText = "SELECT uuid FROM Inventory WHERE item_id = ?";
			// Parameters are cleared each time because this command's text and its single
			// parameter are set again on every insert.
			cmdQueryTimeStamp.Parameters.Clear();
			cmdQueryTimeStamp.Parameters.Add("Item_id", OdbcType.NVarChar, 40).Value = drvInventory["Item_id"];
			myOdbcDataReader = cmdQueryTimeStamp.ExecuteReader();
			// If no row or no integer comes back, the local uuid keeps its old value.
			if (myOdbcDataReader.HasRows && myOdbcDataReader.Read()) { try { drvInventory["uuid"] = myOdbcDataReader.GetInt32(0); } catch { } }
			// Closed before the local row is touched.
			myOdbcDataReader.Close();

			// The local Timestamp takes the value that was sent, so the next update's conflict
			// check matches when nobody else has changed the row.
			drvInventory["Timestamp"] = FrmMain.pdTimeStamp;
			this.BindingContext[dvInventoryDetail].EndCurrentEdit();
			Cursor.Current = Cursors.Default;
		}

		// Update the commission of the current item
		private void cmdUpdateCom()
		{
			// If the select returns no row, both times keep these start values. Those are taken
			// from DateTime.Now a moment apart and usually format to the same second.
			System.DateTime dataTime = System.DateTime.Now;
			System.DateTime timestamp = System.DateTime.Now;
			string extraInfo = string.Empty;
			string servertime = string.Empty;
			string drvTime = string.Empty;

			drvInventory = (DataRowView)this.BindingContext[dvInventoryDetail].Current;
			// The row is found by uuid. ExtraInfo is read for the conflict message, and timestamp
			// is read for the comparison.
			cmdSelect.CommandText = "Select ExtraInfo,timestamp FROM Inventory WHERE Uuid = "
				+ drvInventory["uuid"];
			myOdbcDataReader = cmdSelect.ExecuteReader();
			// If several rows come back, the values of the last one are kept.
			while (myOdbcDataReader.Read())
			{
				try
				{
					extraInfo = myOdbcDataReader.GetString(0);
					// A read or cast failure sets dataTime to the local timestamp, so the check
					// below treats the row as unchanged.
					timestamp = (DateTime)drvInventory["Timestamp"];
					dataTime = (DateTime)myOdbcDataReader.GetDateTime(1);
				}
				catch { dataTime = timestamp; }
			}

			myOdbcDataReader.Close();
			servertime = dataTime.ToString("yyyy/MM/dd HH:mm:ss");
			drvTime = timestamp.ToString("yyyy/MM/dd HH:mm:ss");
			cmdUpdate.Parameters["@mcCode"].Value = FrmMain.psEmployee_id;
			cmdUpdate.Parameters["Item_id"].Value = drvInventory["Item_id"];
			cmdUpdate.Parameters["UnitCom"].Value = drvInventory["UnitCom"];
			cmdUpdate.Parameters["SalesUnitCom"].Value = drvInventory["SalesUnitCom"];
			cmdUpdate.Parameters["PurchaseUnitCom"].Value = drvInventory["PurchaseUnitCom"];
			cmdUpdate.Parameters["OptTax"].Value = drvInventory["OptTax"];
			cmdUpdate.Parameters["Timestamp"].Value = FrmMain.pdTimeStamp;
			cmdUpdate.Parameters["uuid"].Value = drvInventory["uuid"];

			// Both timestamps are compared as text to the second, so differences below one second
			// do not count as a conflict.
			if (servertime == drvTime)
			{
				// The local Timestamp is changed before the call, so it holds the new value even
				// if the call fails.
				drvInventory["Timestamp"] = FrmMain.pdTimeStamp;
				this.BindingContext[dvInventoryDetail].EndCurrentEdit();
				try { cmdUpdate.ExecuteNonQuery(); }
				catch (Exception ex)
				{ MessageBox.Show(ex.Message); }
			}
			else
			{
				// On a conflict the user may overwrite. Choosing No sends nothing and leaves the
				// local Timestamp as it was.
				dialogR = MessageBox.Show(FrmMain.GetWord("584663") + "\n" + "item_id:" + extraInfo,
					FrmMain.psTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

				// Yes overwrites the server row, and the finally block records the new timestamp
				// locally either way.
				if (dialogR == DialogResult.Yes)
				{
					try { cmdUpdate.ExecuteNonQuery(); }
					catch (Exception ex)
					{ MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1); }
					finally { drvInventory["Timestamp"] = FrmMain.pdTimeStamp; }
				}
			}
			// EndEdit commits the Timestamp change into the row.
			drvInventory.EndEdit();
		}

		//Update commissionScheme
		private void cmdUpdateInvenTax()
		{
			System.DateTime dataTime = System.DateTime.Now;
			System.DateTime timestamp = System.DateTime.Now;
			string extraInfo = string.Empty;
			string servertime = string.Empty;
			string drvTime = string.Empty;
			// drvInventory is reused here to hold the current scheme row.
			drvInventory = (DataRowView)this.BindingContext[dvCommissionScheme].Current;
			cmdSelect.CommandText = "Select ItemCode,timestamp FROM CommissionScheme WHERE Uuid = "
				+ drvInventory["uuid"];
			myOdbcDataReader = cmdSelect.ExecuteReader();
			while (myOdbcDataReader.Read())
			{
				try
				{
					// ItemCode is read only to name the row in the conflict message.
					extraInfo = myOdbcDataReader.GetString(0);
					timestamp = (DateTime)drvInventory["Timestamp"];
					dataTime = (DateTime)myOdbcDataReader.GetDateTime(1);
				}
				catch { dataTime = timestamp; }
			}

			myOdbcDataReader.Close();
			servertime = dataTime.ToString("yyyy/MM/dd HH:mm:ss");
			drvTime = timestamp.ToString("yyyy/MM/dd HH:mm:ss");

			// The values follow the order the parameters were added in LoadCmdText, ending with
			// Timestamp and uuid.
			cmdUpdateScheme.Parameters["@mcCode"].Value = FrmMain.psEmployee_id;
			cmdUpdateScheme.Parameters["ItemCode"].Value = drvInventory["ItemCode"];
			cmdUpdateScheme.Parameters["Checked"].Value = drvInventory["Checked"];
			cmdUpdateScheme.Parameters["Fixed"].Value = drvInventory["Fixed"];
			cmdUpdateScheme.Parameters["FirstMoney"].Value = drvInventory["FirstMoney"];
			cmdUpdateScheme.Parameters["FirstMoney1"].Value = drvInventory["FirstMoney1"];
			cmdUpdateScheme.Parameters["FirstMoney2"].Value = drvInventory["FirstMoney2"];
			cmdUpdateScheme.Parameters["FirstMoney3"].Value = drvInventory["FirstMoney3"];
			cmdUpdateScheme.Parameters["FirstMoney4"].Value = drvInventory["FirstMoney4"];
			cmdUpdateScheme.Parameters["FirstMoney5"].Value = drvInventory["FirstMoney5"];
			cmdUpdateScheme.Parameters["FirstMoney6"].Value = drvInventory["FirstMoney6"];
			cmdUpdateScheme.Parameters["FirstMoney7"].Value = drvInventory["FirstMoney7"];
			cmdUpdateScheme.Parameters["FirstMoney8"].Value = drvInventory["FirstMoney8"];
			cmdUpdateScheme.Parameters["FirstMoney9"].Value = drvInventory["FirstMoney9"];
			cmdUpdateScheme.Parameters["FirstRate"].Value = drvInventory["FirstRate"];
			cmdUpdateScheme.Parameters["FirstRate1"].Value = drvInventory["FirstRate1"];
			cmdUpdateScheme.Parameters["FirstRate2"].Value = drvInventory["FirstRate2"];
			cmdUpdateScheme.Parameters["FirstRate3"].Value = drvInventory["FirstRate3"];
			cmdUpdateScheme.Parameters["FirstRate4"].Value = drvInventory["FirstRate4"];
			cmdUpdateScheme.Parameters["FirstRate5"].Value = drvInventory["FirstRate5"];
			cmdUpdateScheme.Parameters["FirstRate6"].Value = drvInventory["FirstRate6"];
			cmdUpdateScheme.Parameters["FirstRate7"].Value = drvInventory["FirstRate7"];
			cmdUpdateScheme.Parameters["FirstRate8"].Value = drvInventory["FirstRate8"];
			cmdUpdateScheme.Parameters["FirstRate9"].Value = drvInventory["FirstRate9"];
			cmdUpdateScheme.Parameters["SalesUnitCom"].Value = drvInventory["SalesUnitCom"];
			cmdUpdateScheme.Parameters["PurchaseUnitCom"].Value = drvInventory["PurchaseUnitCom"];
			cmdUpdateScheme.Parameters["UseLimit"].Value = drvInventory["UseLimit"];
			cmdUpdateScheme.Parameters["Timestamp"].Value = FrmMain.pdTimeStamp;
			cmdUpdateScheme.Parameters["uuid"].Value = drvInventory["uuid"];

			// Unlike item rates, a conflict on the scheme cannot be overridden. The user is told,
			// and the edit is undone.
			if (servertime == drvTime)
			{
				drvInventory["Timestamp"] = FrmMain.pdTimeStamp;
				this.BindingContext[dvCommissionScheme].EndCurrentEdit();
				try { cmdUpdateScheme.ExecuteNonQuery(); }
				catch (Exception ex)
				{ MessageBox.Show(ex.Message); }
			}
			else
			{
				MessageBox.Show(FrmMain.GetWord("584663") + "\n" + "item_id:" + extraInfo, FrmMain.psTitle,
					MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
				// cmdRestore cancels the scheme edit and reformats the second tab.
				cmdRestore();
			}
			drvInventory.EndEdit();
		}

		// Cancel an add or edit update
		private void cmdRestore()
		{
			// The first tab reverts the item row, and the second reverts the scheme row.
			lbDataChanged = false;
			if (tabInventoryCom.SelectedIndex == 0)
			{
				cmbInventory.Select();
				// The grid is detached while the current row is cancelled and reverted, then bound
				// again.
				dgInventory.DataSource = null;
				// A row from cmdAdd has already been committed as Added, and RejectChanges below
				// removes such a row from the table. A modified row gets its original values back.
				this.BindingContext[dvInventoryDetail].CancelCurrentEdit();
				// Position is -1 when the view is empty, and then there is no row to revert.
				if (this.BindingContext[dvInventoryDetail].Position != -1)
				{ dvInventoryDetail[this.BindingContext[dvInventoryDetail].Position].Row.RejectChanges(); }
				// Binding the grid again shows the reverted data.
				dgInventory.DataSource = dvInventoryDetail;
				RefreshData();
			}
			else
			{
				// Same revert for the scheme row, without detaching the grid.
				this.BindingContext[dvCommissionScheme].CancelCurrentEdit();
				if (this.BindingContext[dvCommissionScheme].Position != -1)
				{ dvCommissionScheme[this.BindingContext[dvCommissionScheme].Position].Row.RejectChanges(); }
				RefreshData1();
			}
			// Clears every edit flag, so the next key or click starts a fresh edit.
			lbNewRecord = lbEditData = false; bNotExitingCode = false;
			bCheckBox = false; bComboMouseDown = false;
			RefreshToolbar(enumRecord);
		}

		// Delete the current record
		private void cmdDeleteRecord()
		{
			// -1 means no row was removed, so no database call is made.
			int uuid = -1;
			int dataCount = this.BindingContext[dvInventoryDetail].Count;
			if (dataCount > 0)
			{
				int focusPos = this.BindingContext[dvInventoryDetail].Position;
				// The uuid cast assumes the row has one. It is read before RemoveAt because the
				// position then points at a different row.
				uuid = (int)dvInventoryDetail[focusPos]["uuid"];
				// RemoveAt deletes the row from the view and its table at once.
				this.BindingContext[dvInventoryDetail].RemoveAt(focusPos);
			}
			// A new row that was never inserted is only removed locally, with no database call.
			if (uuid != -1 && !lbNewRecord)
			{
				if (FrmMain.ConnectionStd.State == ConnectionState.Closed) { FrmMain.ConnectionStd.Open(); }
				// The uuid read before the removal identifies the database row.
				cmdDelete.CommandText = "Delete Inventory WHERE uuid =" + uuid;
				try { cmdDelete.ExecuteNonQuery(); }
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				}

				FrmMain.ConnectionStd.Close();
			}
			// Edit flags are cleared whether or not the database call ran.
			lbNewRecord = lbEditData = false;
			lbDataChanged = false; bCheckBox = false;
			RefreshToolbar(enumRecord);
		}
		#endregion

		/// <summary>
		/// Send search events to popCode 
		/// </summary>
		private void btnFilter_Click(object sender, System.EventArgs e)
		{
			// Tag passes a row count based on dvInventory to the popup grid.
			pdgAc.Tag = (dvInventory.Count + 3).ToString();
			// The popup opens anchored to the code combo.
			popCode.Show(cmbInventory);
		}

		private void pdgAc_DoubleClick(object sender, System.EventArgs e)
		{
			DataHandler();
		}

		/// <summary>
		///		Action in pdgAc's grid double click event
		/// </summary>
		private void DataHandler()
		{
			// Only a new row can take a code from the popup; in other modes the code cannot
			// change.
			if (lbNewRecord)
			{
				cmbInventory.ResetText();
				// Column 0 of the popup's current row holds Item_id. The text is put into the
				// emptied combo and is still checked by Enter or Validating.
				cmbInventory.SelectedText = (string)((DataGrid)pdgAc.grd)[((DataGrid)pdgAc.grd).CurrentRowIndex, 0];
				popCode.Close();
				cmbInventory.Select();
			}
			else
			{
				// Outside an add, the pick is refused with a message.
				generalPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change);
			}
		}

		/// <summary>
		///		Grid KeyDown event
		/// </summary>
		private void pdgAc_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// F3 picks the current popup row, and F4 closes the popup without picking.
			switch (e.KeyCode)
			{
				case Keys.F3: DataHandler(); break;
				case Keys.F4:
					popCode.Close();
					cmbInventory.Select();
					break;
			}
		}

		/// <summary>
		///		ComboBox event control
		/// </summary>
		private void cmb_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Arrow keys would select an existing item and overwrite the code being typed for a
			// new record.
			if ((e.KeyCode == Keys.Down | e.KeyCode == Keys.Up) & lbNewRecord)
			{
				// Marking the keys handled keeps the combo from moving to another existing row.
				e.Handled = true;
			}
		}

		/// <summary>
		///		Control format of item commission values
		/// </summary>
		private void RefreshData()
		{
			// For example, "12.5" is shown as "12.50" and "abc" as "0.00". The parse uses the
			// current culture.
			double lbEnterKey = 0;

			// Text that cannot be parsed is shown as 0.00.
			try { lbEnterKey = double.Parse(txtInventory.Text); }
			catch { lbEnterKey = 0; }
			txtInventory.Text = lbEnterKey.ToString("0.00");

			try { lbEnterKey = double.Parse(txtSalesUnitCom.Text); }
			catch { lbEnterKey = 0; }
			txtSalesUnitCom.Text = lbEnterKey.ToString("0.00");

			try { lbEnterKey = double.Parse(txtPurchaseUnitCom.Text); }
			catch { lbEnterKey = 0; }
			txtPurchaseUnitCom.Text = lbEnterKey.ToString("0.00");
		}

		/// <summary>
		///		Control format of commission scheme values
		/// </summary>
		private void RefreshData1()
		{
			// Applies the same two-decimal rule to the ten amount boxes, the ten rate boxes and
			// the two limit boxes.
			double lbEnterKey = 0;

			try { lbEnterKey = double.Parse(txtDefaultFixFirstMoney.Text); }
			catch { lbEnterKey = 0; }
			txtDefaultFixFirstMoney.Text = lbEnterKey.ToString("0.00");

			try { lbEnterKey = double.Parse(txtDefaultFixFirstMoney1.Text); }
			catch { lbEnterKey = 0; }
			txtDefaultFixFirstMoney1.Text = lbEnterKey.ToString("0.00");

			try { lbEnterKey = double.Parse(txtDefaultFixFirstMoney2.Text); }
			catch { lbEnterKey = 0; }
			txtDefaultFixFirstMoney2.Text = lbEnterKey.ToString("0.00");

			try { lbEnterKey = double.Parse(txtDefaultFixFirstMoney3.Text); }
			catch { lbEnterKey = 0; }
			txtDefaultFixFirstMoney3.Text = lbEnterKey.ToString("0.00");

			try { lbEnterKey = double.Parse(txtDefaultFixFirstMoney4.Text); }
			catch { lbEnterKey = 0; }
			txtDefaultFixFirstMoney4.Text = lbEnterKey.ToString("0.00");

			try { lbEnterKey = double.Parse(txtDefaultFixFirstMoney5.Text); }
			catch { lbEnterKey = 0; }
			txtDefaultFixFirstMoney5.Text = lbEnterKey.ToString("0.00");

			try { lbEnterKey = double.Parse(txtDefaultFixFirstMoney6.Text); }
			catch { lbEnterKey = 0; }
			txtDefaultFixFirstMoney6.Text = lbEnterKey.ToString("0.00");

			try { lbEnterKey = double.Parse(txtDefaultFixFirstMoney7.Text); }
			catch { lbEnterKey = 0; }
			txtDefaultFixFirstMoney7.Text = lbEnterKey.ToString("0.00");

			try { lbEnterKey = double.Parse(txtDefaultFixFirstMoney8.Text); }
			catch { lbEnterKey = 0; }
			txtDefaultFixFirstMoney8.Text = lbEnterKey.ToString("0.00");

			try { lbEnterKey = double.Parse(txtDefaultFixFirstMoney9.Text); }
			catch { lbEnterKey = 0; }
			txtDefaultFixFirstMoney9.Text = lbEnterKey.ToString("0.00");

			try { lbEnterKey = double.Parse(txtDefaultFixFirstRate.Text); }
			catch { lbEnterKey = 0; }
			txtDefaultFixFirstRate.Text = lbEnterKey.ToString("0.00");

			try { lbEnterKey = double.Parse(txtDefaultFixFirstRate1.Text); }
			catch { lbEnterKey = 0; }
			txtDefaultFixFirstRate1.Text = lbEnterKey.ToString("0.00");

			try { lbEnterKey = double.Parse(txtDefaultFixFirstRate2.Text); }
			catch { lbEnterKey = 0; }
			txtDefaultFixFirstRate2.Text = lbEnterKey.ToString("0.00");

			try { lbEnterKey = double.Parse(txtDefaultFixFirstRate3.Text); }
			catch { lbEnterKey = 0; }
			txtDefaultFixFirstRate3.Text = lbEnterKey.ToString("0.00");

			try { lbEnterKey = double.Parse(txtDefaultFixFirstRate4.Text); }
			catch { lbEnterKey = 0; }
			txtDefaultFixFirstRate4.Text = lbEnterKey.ToString("0.00");

			try { lbEnterKey = double.Parse(txtDefaultFixFirstRate5.Text); }
			catch { lbEnterKey = 0; }
			txtDefaultFixFirstRate5.Text = lbEnterKey.ToString("0.00");

			try { lbEnterKey = double.Parse(txtDefaultFixFirstRate6.Text); }
			catch { lbEnterKey = 0; }
			txtDefaultFixFirstRate6.Text = lbEnterKey.ToString("0.00");

			try { lbEnterKey = double.Parse(txtDefaultFixFirstRate7.Text); }
			catch { lbEnterKey = 0; }
			txtDefaultFixFirstRate7.Text = lbEnterKey.ToString("0.00");

			try { lbEnterKey = double.Parse(txtDefaultFixFirstRate8.Text); }
			catch { lbEnterKey = 0; }
			txtDefaultFixFirstRate8.Text = lbEnterKey.ToString("0.00");

			try { lbEnterKey = double.Parse(txtDefaultFixFirstRate9.Text); }
			catch { lbEnterKey = 0; }
			txtDefaultFixFirstRate9.Text = lbEnterKey.ToString("0.00");

			try { lbEnterKey = double.Parse(txtLowerLimit.Text); }
			catch { lbEnterKey = 0; }
			txtLowerLimit.Text = lbEnterKey.ToString("0.00");

			try { lbEnterKey = double.Parse(txtUpperLimit.Text); }
			catch { lbEnterKey = 0; }
			txtUpperLimit.Text = lbEnterKey.ToString("0.00");
		}

		// Check the order of the commission scheme amounts
		private bool CheckDefaultValue()
		{
			double lbEnterKey = 0;
			try { lbEnterKey = double.Parse(txtDefaultFixFirstMoney.Text); }
			catch { lbEnterKey = 0; }
			// Values are read from the text boxes, not from the row. Text that cannot be parsed
			// counts as 0, which passes as the second value of a pair.
			double lbDataForLow;
			try { lbDataForLow = double.Parse(txtDefaultFixFirstMoney1.Text); }
			catch { lbDataForLow = 0; }
			// Amounts are checked in pairs: FirstMoney against FirstMoney1, 2 against 3, and so
			// on. A second value of zero or blank is allowed. For example, 100 then 50 is
			// rejected, and 100 then 0 passes.
			if ((lbDataForLow > 0) & (lbDataForLow < lbEnterKey))
			{
				generalPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_Data);
				return false;
			}

			//txtDefaultFixFirstMoney2
			try { lbEnterKey = double.Parse(txtDefaultFixFirstMoney2.Text); }
			catch { lbEnterKey = 0; }
			try { lbDataForLow = double.Parse(txtDefaultFixFirstMoney3.Text); }
			catch { lbDataForLow = 0; }
			if ((lbDataForLow > 0) & (lbDataForLow < lbEnterKey))
			{
				generalPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_Data);
				return false;
			}
			//txtDefaultFixFirstMoney4
			try { lbEnterKey = double.Parse(txtDefaultFixFirstMoney4.Text); }
			catch { lbEnterKey = 0; }
			try { lbDataForLow = double.Parse(txtDefaultFixFirstMoney5.Text); }
			catch { lbDataForLow = 0; }
			if ((lbDataForLow > 0) & (lbDataForLow < lbEnterKey))
			{
				generalPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_Data);
				return false;
			}
			//txtDefaultFixFirstMoney6
			try { lbEnterKey = double.Parse(txtDefaultFixFirstMoney6.Text); }
			catch { lbEnterKey = 0; }
			try { lbDataForLow = double.Parse(txtDefaultFixFirstMoney7.Text); }
			catch { lbDataForLow = 0; }
			if ((lbDataForLow > 0) & (lbDataForLow < lbEnterKey))
			{
				generalPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_Data);
				return false;
			}
			//txtDefaultFixFirstMoney8
			try { lbEnterKey = double.Parse(txtDefaultFixFirstMoney8.Text); }
			catch { lbEnterKey = 0; }
			try { lbDataForLow = double.Parse(txtDefaultFixFirstMoney9.Text); }
			catch { lbDataForLow = 0; }
			if ((lbDataForLow > 0) & (lbDataForLow < lbEnterKey))
			{
				generalPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_Data);
				return false;
			}

			// As a side effect, the lower limit box is rewritten to two decimals.
			try { lbEnterKey = double.Parse(txtLowerLimit.Text); }
			catch { lbEnterKey = 0; }
			txtLowerLimit.Text = lbEnterKey.ToString("0.00");
			try { lbDataForLow = double.Parse(txtUpperLimit.Text); }
			catch { lbDataForLow = 0; }
			// The upper limit must not be below the lower limit unless it is zero. For example,
			// lower 200 and upper 150 is rejected.
			if ((lbDataForLow > 0) & (lbDataForLow < lbEnterKey))
			{
				generalPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_Data);
				return false;
			}

			// Reached only when all five amount pairs and the limit pair pass. Amounts in
			// neighbouring pairs, such as FirstMoney1 against FirstMoney2, are not compared.
			return true;
		}

		// Add a commission record for every item that has none
		private void btnCalc_Click(object sender, System.EventArgs e)
		{
			// Creates a zero-rate commission row for each stock item that lacks one.
			GenerateInventoryCom();
		}

		private void GenerateInventoryCom()
		{
			// Find below needs the detail view sorted by Item_id.
			dvInventoryDetail.Sort = "Item_id";
			int index = 0;
			// Walks every loaded stock item once.
			for (int i = 0; i < dvInventory.Count; i++)
			{
				index = dvInventoryDetail.Find(dvInventory[i]["Item_id"]);
				// Only stock items with no commission row get a new row, so running this twice
				// adds nothing.
				if (index == -1)
				{
					// AddNew makes the new row current, so its position is where the code is
					// written.
					this.BindingContext[dvInventoryDetail].AddNew();
					index = this.BindingContext[dvInventoryDetail].Position;
					dvInventoryDetail[index]["Item_id"] = dvInventory[i]["Item_id"];
					dvInventoryDetail[index].EndEdit();
				}
			}
			// Filtering to Added rows leaves only the rows made above, so the insert loop sends
			// only those. For example, 5 stock items with 3 existing rows gives 2 inserts.
			dvInventoryDetail.RowStateFilter = DataViewRowState.Added;
			// With the Added filter, the count is the number of rows created above, and positions
			// 0 to count - 1 are exactly those rows.
			index = this.BindingContext[dvInventoryDetail].Count;
			// When nothing was added, the normal filter is restored and the database is not
			// touched.
			if (index == 0)
			{
				dvInventoryDetail.RowStateFilter = DataViewRowState.CurrentRows;
				return;
			}
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed) { FrmMain.ConnectionStd.Open(); }
			// Each added row is sent as one insert, and a failure on one row is shown and does not
			// stop the rest.
			for (int i = 0; i < index; i++)
			{
				cmdInsert.Parameters["@mcCode"].Value = FrmMain.psEmployee_id;
				cmdInsert.Parameters["Item_id"].Value = dvInventoryDetail[i]["Item_id"];
				// Generated rows start with all rates at zero.
				cmdInsert.Parameters["UnitCom"].Value = 0;
				cmdInsert.Parameters["SalesUnitCom"].Value = 0;
				cmdInsert.Parameters["PurchaseUnitCom"].Value = 0;
				// The timestamp is whatever FrmMain.pdTimeStamp holds from the most recent save.
				cmdInsert.Parameters["Timestamp"].Value = FrmMain.pdTimeStamp;
				try { cmdInsert.ExecuteNonQuery(); }
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				}
			}
			// The normal filter is restored before reloading, so the view shows all current rows
			// again.
			dvInventoryDetail.RowStateFilter = DataViewRowState.CurrentRows;
			// The reload brings back the server's uuid and timestamp for the inserted rows.
			try { dbsInventory.InventoryCom.Load(cmdSelectCom.ExecuteReader()); }
			catch { }
			FrmMain.ConnectionStd.Close();
		}

		// Try the commission scheme on a sample amount
		private void CalculateCommission()
		{
			double commission = 0;
			double rate = 0;
			double lowerLimit = 0;
			double upperLimit = 0;
			double amount = 0;
			// Only the first scheme row is used. Fixed picks a single rate for the whole amount,
			// and otherwise each band gets its own rate.
			bool isSlab = (bool)dvCommissionScheme[0]["Fixed"];
			// The casts expect Fixed and UseLimit to hold booleans in the first scheme row.
			bool useLimit = (bool)dvCommissionScheme[0]["UseLimit"];
			double[] amounts = new double[10];
			double[] rates = new double[10];
			// Commits any pending edit on the scheme row before the band values are read.
			dvCommissionScheme[0].EndEdit();
			// Index 0 maps to FirstMoney and index 3 to FirstMoney3, so the ten array slots follow
			// the ten bound boxes.
			for (int i = 0; i < 10; i++)
			{
				// A missing or non-double value becomes 0, and a zero amount ends the table in
				// both modes.
				try { amounts[i] = (double)dvCommissionScheme[0]["FirstMoney" + (i == 0 ? "" : i.ToString())]; }
				catch { amounts[i] = 0; }
			}
			for (int i = 0; i < 10; i++)
			{
				try { rates[i] = (double)dvCommissionScheme[0]["FirstRate" + (i == 0 ? "" : i.ToString())]; }
				catch { rates[i] = 0; }
			}
			// The scheme's SalesUnitCom and PurchaseUnitCom columns serve as the lower and upper
			// limits.
			try { lowerLimit = (double)dvCommissionScheme[0]["SalesUnitCom"]; }
			catch { }
			try { upperLimit = (double)dvCommissionScheme[0]["PurchaseUnitCom"]; }
			catch { }
			// A blank or invalid sample amount leaves the amount at 0.
			try { amount = double.Parse(txtTryAmount.Text); }
			catch { }
			// With UseLimit on, the limits apply to the sale amount. An amount under the lower
			// limit earns nothing, and one over the upper limit is cut to it; for example, upper
			// 1000 and amount 1500 gives 1000.
			if (useLimit)
			{
				if (amount < lowerLimit & lowerLimit > 0)
				{
					txtTryCommission.Text = "0.00";
					return;
				}
				if (amount > upperLimit & upperLimit > 0) { amount = upperLimit; }
			}
			double previousAmount = 0;
			// For example, bands 100 and 500 with rates 1 and 2: an amount of 300 takes rate 2,
			// giving 6.00. An amount of 800 is past the last band, keeps rate 2, and gives 16.00.
			if (isSlab)
			{
				for (int i = 0; i < 10; i++)
				{
					if (amounts[i] > 0)
					{
						// The first band whose amount reaches the sale amount decides the single
						// rate. If every band is below it, the last nonzero band's rate is used.
						if (amount > previousAmount & (amount == amounts[i] | amount < amounts[i]))
						{
							if (amount == amounts[i]) { rate = rates[i]; break; }
							if (amount > amounts[i]) { rate = rates[i - 1]; break; }
							rate = rates[i];
							break;
						}
						// Passing a band records its rate, so the last band passed supplies the
						// rate when no later band is reached.
						if (amount > amounts[i]) { rate = rates[i]; }
					}
					else
					{
						if (i > 0) { rate = rates[i - 1]; }
						break;
					}
					previousAmount = amounts[i];
				}
				// For example, amount 500 at rate 2 gives 500 * 2 / 100 = 10.00, rounded to
				// FrmMain.piDecimal places.
				commission = Math.Round(amount * rate / 100, FrmMain.piDecimal, FrmMain.pMRound);
			}
			else
			{
				// For example, bands 100 and 500 with rates 1 and 2: an amount of 300 gives 100 at
				// 1% plus 200 at 2%, which is 1 + 4 = 5. An amount of 800 gives 1 + 400 at 2% plus
				// the remaining 300 at the last rate, which is 1 + 8 + 6 = 15.
				double remaining = amount;
				previousAmount = 0;
				for (int i = 0; i < 10; i++)
				{
					if (amounts[i] > 0)
					{
						// Tiered mode charges each band's width at that band's rate, rounding each
						// part to 2 places, until the remaining amount fits inside a band.
						if (remaining == amounts[i] - previousAmount | remaining > amounts[i] - previousAmount)
						{
							// The condition holds for bands 0 to 8. Each of those charges its full
							// width and passes the rest on to the next band.
							if (i < 8 | i == 8)
							{
								if (remaining < amounts[i] - previousAmount)
								{
									commission += Math.Round(remaining * rates[i] / 100, 2);
									break;
								}
								commission += Math.Round((amounts[i] - previousAmount) * rates[i] / 100, 2);
								remaining -= amounts[i] - previousAmount;
								previousAmount = amounts[i];
								continue;
							}
							// At the tenth band the whole remaining amount is charged at its rate,
							// and the loop then ends.
							commission += Math.Round(remaining * rates[i] / 100, 2);
							continue;
						}
						commission += Math.Round(remaining * rates[i] / 100, 2);
						break;
					}
					// A zero amount ends the table, and whatever remains is charged at the
					// previous band's rate. Math.Round with two places rounds midpoints to even
					// here, while the fixed mode uses FrmMain's decimal count and rounding mode.
					if (i > 0) { commission += Math.Round(remaining * rates[i - 1] / 100, 2); }
					break;
				}
			}
			// With UseLimit off, the limits apply to the commission instead. Below the lower limit
			// it is 0, and above the upper limit it is capped.
			if (!useLimit)
			{
				if (commission < lowerLimit & lowerLimit > 0)
				{
					txtTryCommission.Text = "0.00";
					return;
				}
				if (commission > upperLimit & upperLimit > 0) { commission = upperLimit; }
			}
			// Shows the result with two decimals.
			txtTryCommission.Text = commission.ToString("0.00");
		}

		private void btnTry_Click(object sender, System.EventArgs e)
		{
			// Runs the sample calculation against the scheme as currently edited.
			CalculateCommission();
		}
		#endregion

		#region Reload Idcombo Datasource
		/// <summary>
		///		Prepare the commands of the form
		/// </summary>
		private void LoadCmdText()
		{
			// Runs once from the Load handler, after cmdSelect has loaded the first two tables.
			cmdInsert.Connection = FrmMain.ConnectionStd;
			cmdSelectCom.Connection = FrmMain.ConnectionStd;
			cmdUpdate.Connection = FrmMain.ConnectionStd;
			cmdDelete.Connection = FrmMain.ConnectionStd;
			cmdUpdateScheme.Connection = FrmMain.ConnectionStd;
			cmdSelectCom.CommandText = "SELECT * FROM InventoryCom";
			cmdInsert.CommandText = "InsertInventoryCom";
			// Each parameter is added in the order the command expects, because ODBC binds by
			// position and not by name.
			cmdInsert.Parameters.Add("@mcCode", OdbcType.NVarChar, 10);
			cmdInsert.Parameters.Add("Item_id", OdbcType.NVarChar, 40);
			cmdInsert.Parameters.Add("UnitCom", OdbcType.Double);
			cmdInsert.Parameters.Add("SalesUnitCom", OdbcType.Double);
			cmdInsert.Parameters.Add("PurchaseUnitCom", OdbcType.Double);
			cmdInsert.Parameters.Add("OptTax", OdbcType.Bit);
			cmdInsert.Parameters.Add("Timestamp", OdbcType.DateTime);
			cmdUpdate.CommandText = "UpdateInventoryCom";
			cmdUpdate.Parameters.Add("@mcCode", OdbcType.NVarChar, 10);
			cmdUpdate.Parameters.Add("Item_id", OdbcType.NVarChar, 40);
			cmdUpdate.Parameters.Add("UnitCom", OdbcType.Double);
			cmdUpdate.Parameters.Add("SalesUnitCom", OdbcType.Double);
			cmdUpdate.Parameters.Add("PurchaseUnitCom", OdbcType.Double);
			cmdUpdate.Parameters.Add("OptTax", OdbcType.Bit);
			cmdUpdate.Parameters.Add("Timestamp", OdbcType.DateTime);
			cmdUpdate.Parameters.Add("uuid", OdbcType.Int);
			cmdUpdateScheme.CommandText = "UpdateCommissionScheme";
			cmdUpdateScheme.Parameters.Add("@mcCode", OdbcType.NVarChar, 10);
			// A size of 1 matches the one-character keys in arrayDefaultCommission.
			cmdUpdateScheme.Parameters.Add("ItemCode", OdbcType.NVarChar, 1);
			cmdUpdateScheme.Parameters.Add("Checked", OdbcType.Bit);
			cmdUpdateScheme.Parameters.Add("Fixed", OdbcType.Bit);
			cmdUpdateScheme.Parameters.Add("FirstMoney", OdbcType.Double);
			cmdUpdateScheme.Parameters.Add("FirstMoney1", OdbcType.Double);
			cmdUpdateScheme.Parameters.Add("FirstMoney2", OdbcType.Double);
			cmdUpdateScheme.Parameters.Add("FirstMoney3", OdbcType.Double);
			cmdUpdateScheme.Parameters.Add("FirstMoney4", OdbcType.Double);
			cmdUpdateScheme.Parameters.Add("FirstMoney5", OdbcType.Double);
			cmdUpdateScheme.Parameters.Add("FirstMoney6", OdbcType.Double);
			cmdUpdateScheme.Parameters.Add("FirstMoney7", OdbcType.Double);
			cmdUpdateScheme.Parameters.Add("FirstMoney8", OdbcType.Double);
			cmdUpdateScheme.Parameters.Add("FirstMoney9", OdbcType.Double);
			cmdUpdateScheme.Parameters.Add("FirstRate", OdbcType.Double);
			cmdUpdateScheme.Parameters.Add("FirstRate1", OdbcType.Double);
			cmdUpdateScheme.Parameters.Add("FirstRate2", OdbcType.Double);
			cmdUpdateScheme.Parameters.Add("FirstRate3", OdbcType.Double);
			cmdUpdateScheme.Parameters.Add("FirstRate4", OdbcType.Double);
			cmdUpdateScheme.Parameters.Add("FirstRate5", OdbcType.Double);
			cmdUpdateScheme.Parameters.Add("FirstRate6", OdbcType.Double);
			cmdUpdateScheme.Parameters.Add("FirstRate7", OdbcType.Double);
			cmdUpdateScheme.Parameters.Add("FirstRate8", OdbcType.Double);
			cmdUpdateScheme.Parameters.Add("FirstRate9", OdbcType.Double);
			cmdUpdateScheme.Parameters.Add("SalesUnitCom", OdbcType.Double);
			cmdUpdateScheme.Parameters.Add("PurchaseUnitCom", OdbcType.Double);
			cmdUpdateScheme.Parameters.Add("UseLimit", OdbcType.Bit);
			cmdUpdateScheme.Parameters.Add("Timestamp", OdbcType.DateTime);
			cmdUpdateScheme.Parameters.Add("uuid", OdbcType.Int);
		}

		/// <summary>
		///		When movement occurs 
		/// </summary>
		private void dvInventoryDetail_PositionChanged(object sender, System.EventArgs e)
		{
			// Reformats the three rates of the new current row to two decimals.
			RefreshData();
		}
		#endregion

		#region Tab
		private void Tab_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// All tab pages are painted by the shared helper.
			generalPurpose.PaintTab(sender, e);
		}

		/// <summary>
		/// Switch the toolbar and formatting to the selected page
		/// </summary>
		private void tabInventoryCom_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Switching tabs first settles any pending edit on the page being left.
			FrmCheckSave();
			lbDataChanged = false;
			bComboMouseDown = false;
			if (tabInventoryCom.SelectedIndex == 0)
			{
				// lbInventoryTab tells cmdSave to write the item row.
				lbInventoryTab = true;
				RefreshToolbar(enumRecord);
				RefreshData();
			}
			else
			{
				lbInventoryTab = false;
				// The second tab starts with the toolbar fully disabled. Only cmdEdit enables save
				// and restore on it.
				RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
				RefreshData1();
			}
		}

		// Restore control sizes and clear combo selections
		private void FrmInventoryCom_Shown(object sender, System.EventArgs e)
		{
			// This also runs on every SizeChanged after load, so control sizes are applied again
			// after each resize when the font-change flag is on.
			if (FrmMain.pbFontChange) { generalPurpose.ControlsSizeGet(this, liDefaultWidth, liDefaultHeight); }
			// Select(0, 0) puts the caret at the start with no text selected, undoing the
			// selection a combo gets on focus.
			cmbInventory.Select(0, 0);
			cmbOptTax.Select(0, 0);
		}
		#endregion

		/// <summary>
		///		Track the maximized state of the form
		/// </summary>
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			// Only the restore and maximize system commands change the maximized flag; every other
			// message passes through untouched.
			if ((m.Msg == 274) && ((((int)m.WParam & 0xFFF0) == 61728) || (((int)m.WParam & 0xFFF0) == 61488)))    // SC_RESTORE || SC_MAXIMIZE
			{
				// The flag is cleared for a restore and set again only for a maximize. The Load
				// handler reads it to apply sizing.
				FrmMain.pbIsMaximized = false;
				if (((int)m.WParam & 0xFFF0) == 61488)
				{
					FrmMain.pbIsMaximized = true;
				}
			}
			// Every message, including the two checked above, still goes to the base window
			// procedure, so the window performs the command.
			base.WndProc(ref m);
		}
	}
}
